// Stand-in for Senparc.Weixin.MP: one field of a template message, written as {"value":…,"color":…}.
namespace Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage
{
    public class TemplateDataItem
    {
        public virtual string value { get; set; }
        public virtual string color { get; set; }

        public TemplateDataItem(string value, string color = null)
        {
            this.value = value;
            this.color = color;
        }
    }
}
