// Stand-in for Senparc.Weixin: the platform's errcode; any other code keeps its number.
namespace Senparc.Weixin
{
    public enum ReturnCode
    {
        请求成功 = 0,
    }
}
