// Stand-in for Senparc.Weixin.MP: named by ISaasMessageEventManager only, so it is left empty.
using Senparc.NeuChar.Entities;

namespace Senparc.Weixin.MP.Entities
{
    public class RequestMessageEvent_Location : IRequestMessageBase
    {
    }
}
