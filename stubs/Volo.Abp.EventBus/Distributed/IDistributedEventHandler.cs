// Stand-in for Volo.Abp.EventBus: only the handler interface that the module implements. The
// host's distributed event bus, which calls it, is not rebuilt here.
using System.Threading.Tasks;

namespace Volo.Abp.EventBus.Distributed
{
    /// <summary>
    /// Handles one type of event that arrives over the distributed event bus.
    /// </summary>
    public interface IDistributedEventHandler<in TEvent>
    {
        /// <summary>
        /// Called by the event bus for each event of type TEvent.
        /// </summary>
        Task HandleEventAsync(TEvent eventData);
    }
}
