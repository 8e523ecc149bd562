/*
 * Declares how each kind of incoming WeChat official account message is answered: location,
 * scan-code push, subscribe and unsubscribe events and text messages each have their own async
 * handler returning the reply, plus one catch-all.
 */
using System.Threading.Tasks;
using Senparc.NeuChar.Entities;
using Senparc.Weixin.MP.Entities;

namespace Weltenex.Saas.MessageHandlers
{
    public interface ISaasMessageEventManager
    {
        /// <summary>
        /// Synchronous and typed on the base request, so it can build a reply for any incoming
        /// message kind, not just the typed events below.
        /// </summary>
        IResponseMessageBase DefaultResponseMessage(IRequestMessageBase requestMessage);

        Task<IResponseMessageBase> OnEvent_LocationRequestAsync(RequestMessageEvent_Location requestMessage);

        Task<IResponseMessageBase> OnEvent_ScancodePushRequestAsync(RequestMessageEvent_Scancode_Push requestMessage);

        /// <summary>
        /// 订阅（关注）事件
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        Task<IResponseMessageBase> OnEvent_SubscribeRequestAsync(RequestMessageEvent_Subscribe requestMessage);

        /// <summary>
        /// 退订事件
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        Task<IResponseMessageBase> OnEvent_UnsubscribeRequestAsync(RequestMessageEvent_Unsubscribe requestMessage);

        /// <summary>
        /// Plain text messages, as opposed to the event pushes above.
        /// </summary>
        Task<IResponseMessageBase> OnTextRequestAsync(RequestMessageText requestMessage);
    }
}
