// Stand-in for Senparc.Weixin.MP: the kinds of QR code; the STR ones carry a text scene.
namespace Senparc.Weixin.MP
{
    public enum QrCode_ActionName
    {
        QR_SCENE,
        QR_STR_SCENE,
        QR_LIMIT_SCENE,
        QR_LIMIT_STR_SCENE
    }
}
