// Stand-in for Senparc.Weixin.MP: the mini-program page that a template message opens.
namespace Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage
{
    public class TemplateModel_MiniProgram
    {
        public virtual string appid { get; set; }
        public virtual string pagepath { get; set; }
    }
}
