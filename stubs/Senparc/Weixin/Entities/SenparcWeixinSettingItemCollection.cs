// Stand-in for Senparc.Weixin: the configured items by configuration key.
using System.Collections.Generic;

namespace Senparc.Weixin.Entities
{
    public class SenparcWeixinSettingItemCollection : Dictionary<string, SenparcWeixinSettingItem>
    {
    }
}
