// Stand-in for Senparc.Weixin.MP: QR-code tickets.
using System.Threading.Tasks;
using Senparc.Weixin.CommonAPIs;

namespace Senparc.Weixin.MP.AdvancedAPIs
{
    public static class QrCodeApi
    {
        /// <summary>
        /// Creates a ticket; the STR actions send sceneStr as the scene, the others sceneId.
        /// </summary>
        public static async Task<CreateQrCodeResult> CreateAsync(string accessToken, int expireSeconds, int sceneId, QrCode_ActionName actionName, string sceneStr = null)
        {
            object scene = actionName == QrCode_ActionName.QR_STR_SCENE || actionName == QrCode_ActionName.QR_LIMIT_STR_SCENE
                ? new { scene_str = sceneStr }
                : new { scene_id = sceneId };
            var data = new { expire_seconds = expireSeconds, action_name = actionName.ToString(), action_info = new { scene } };
            return await CommonJsonSend.SendAsync<CreateQrCodeResult>(accessToken, $"{Config.ApiMpHost}/cgi-bin/qrcode/create", data);
        }
    }
}
