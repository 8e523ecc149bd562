// Stand-in for Senparc.NeuChar: named by ISaasMessageEventManager only, so it is left empty.
namespace Senparc.NeuChar.Entities
{
    public interface IResponseMessageBase
    {
    }
}
