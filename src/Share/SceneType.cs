/*
 * Scene ids 1 and 2, passed as sceneId to the QR code creation overload.
 */
namespace Weltenex.Saas.Share
{
    public enum SceneType
    {
        Bind = 1,
        Login = 2,
    }
}
