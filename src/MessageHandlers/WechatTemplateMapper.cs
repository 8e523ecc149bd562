/*
 * Builds WeChat template message data from a notification event. The dataType string picks a
 * message class, the event's NotificationData JSON is deserialized into it, and its fields are
 * copied into the matching template data object. Each value is wrapped in a TemplateDataItem with
 * the same color "#173177", and date fields go through one shared formatter. The result is
 * returned as object, matching the object data parameter of SendTemplateMessageAsync.
 */
using System;
using Weltenex.Saas.Share;
using Weltenex.Saas.Share.Messages;
using Weltenex.Saas.UserNotifications;
using Newtonsoft.Json;
using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;

namespace Weltenex.Saas.MessageHandlers
{
    public static class WechatTemplateMapper
    {
        /// <summary>
        /// Keys are exact, case-sensitive matches; any other value, including null, falls to the
        /// discard arm and throws. For example, "AuditNotificationMsg" yields an
        /// AuditNotificationTemplateData with character_string2, thing3 and thing5 filled in.
        /// </summary>
        public static object Mapper(string  dataType , SendWechatNotificationEto eventData)
        {
            return dataType switch
            {
                "OrderCompletionMsg" => MapperToOrderCompletionTemplate(eventData),
                "CallManualSeviceMsg" => MapperToCallManualSeviceTemplate(eventData),
                "AuditNotificationMsg" => MapperToAuditNotificationTemplate(eventData),
                "BusinessBillApproveMsg" => MapperToBusinessBillApproveTemplate(eventData),
                _ => throw new Exception("没有可以匹配的微信模板")
            };
        }

        private static object MapperToOrderCompletionTemplate(SendWechatNotificationEto eventData)
        {
            // NotificationData is expected to hold JSON in the OrderCompletionMsg shape; which
            // class it is read as depends only on dataType.
            var message = JsonConvert.DeserializeObject<OrderCompletionMsg>(eventData.NotificationData);
            // Property names become the template's data keys, so they must match the keywords of
            // the template registered for this message type.
            return new OrderCompletionTemplateData
            {
                character_string8 = new TemplateDataItem(message.OrderNo, "#173177"), /*订单编号*/
                thing10 = new TemplateDataItem(message.BusinessName, "#173177"), /*服务商铺*/
                thing11 = new TemplateDataItem(message.OrderCustomers, "#173177"), /*客户名称*/
                thing16 = new TemplateDataItem(message.Salesman, "#173177"), /*支持客服*/
                time18 = new TemplateDataItem(DateTimeToWechatTemplateTime(message.CompletionTime), "#173177")/*完成时间*/
            };
        }

        private static object MapperToCallManualSeviceTemplate(SendWechatNotificationEto eventData) {
            // Only the order time and service item are carried over; any other fields in the JSON
            // are ignored.
            var message = JsonConvert.DeserializeObject<CallManualSeviceMsg>(eventData.NotificationData);
            return new CallManualSeviceTemplateData
            {
                time5 = new TemplateDataItem(DateTimeToWechatTemplateTime(message.OrderTime), "#173177"), /*下单时间*/
                thing3 = new TemplateDataItem(message.ServiceItem, "#173177") /*服务项目*/
            };
        }

        private static object MapperToAuditNotificationTemplate(SendWechatNotificationEto eventData) {
            // Uses the bill number, bill name and salesman as the three template values.
            var message = JsonConvert.DeserializeObject<AuditNotificationMsg>(eventData.NotificationData);
            return new AuditNotificationTemplateData
            {
                character_string2 = new TemplateDataItem(message.BillNo, "#173177"), /*单号*/
                thing3 = new TemplateDataItem(message.BillName, "#173177"), /*单据名称*/
                thing5 = new TemplateDataItem(message.Salesman, "#173177") /*销售员*/
            };
        }
        
        private static object MapperToBusinessBillApproveTemplate(SendWechatNotificationEto eventData) {
            // PublishTime goes through the same date formatter as the other templates.
            var message = JsonConvert.DeserializeObject<BusinessBillApproveMsg>(eventData.NotificationData);
            return new BusinessBillApproveTemplateData
            {
                thing5 = new TemplateDataItem(message.Publisher, "#173177"), /*发布人*/
                thing4 = new TemplateDataItem(message.TaskName, "#173177"), /*业务拓展任务模板名*/
                thing13 = new TemplateDataItem(message.BusinessDepartment, "#173177"), /*业务部门*/
                time6 = new TemplateDataItem(DateTimeToWechatTemplateTime(message.PublishTime), "#173177"), /*任务组 发布时间*/
            };
        } 
        
        /// <summary>
        /// Formats with a 24-hour clock and zero padding, so 9:05:07 in the evening becomes
        /// "21:05:07", with no time zone conversion applied.
        /// </summary>
        private static string DateTimeToWechatTemplateTime(DateTime dateTime) => dateTime.ToString("yyyy年MM月dd日 HH:mm:ss");
    }
}
