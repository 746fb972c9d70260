/*
 * Wraps one message between the web server and a restaurant. It carries the restaurant's Guid, a
 * key, a payload string, two enums tagging the payload and message kind, a server timestamp, a
 * device ID and extra key/value pairs.
 */
using System;
using System.Collections.Generic;

namespace SharedWebClasses
{
    public class WebMessageContainer
    {
        public Guid RestaurantID { get; set; }
        public string ContainerKey { get; set; }
        public string ContainerData { get; set; }
        /// <summary>
        /// Unknown is member 0, so a container whose data type is never set reports Unknown.
        /// </summary>
        public enum ContainerDataTypeEnum
        {
            Unknown,
            Response,
            NewOrder,
            GeneralInfo,
            RequestClientToken,
            SendPaymentMethodNounce,
            ShortInfoRequest,
            RestaurantInfoRequest,
            CheckOrderRequest,
            UserOrderCommitRequest
        }
        public ContainerDataTypeEnum ContainerDataType { get; set; }

        /// <summary>
        /// Also begins with Unknown, the default for an unset MessageType.
        /// </summary>
        public enum MessageTypeEnum
        {
            Unknown,
            GetRestaurantInfo,
            SendData,
            GeneralInformation,
            BrainTreeRequestClientToken,
            BrainTreeSendPaymentMethodNounce,
            CheckOrder,
            UserOrderCommit
        }
        public MessageTypeEnum MessageType { get; set; }
        /// <summary>
        /// A plain DateTime; nothing here forces its Kind to be UTC.
        /// </summary>
        public DateTime TimeStampWebServerUTC { get; set; }
        public string DeviceID { get; set; }
        ////////////////////////////////////////////
        //
        // additional data array pairs key/value
        //
        public Dictionary<string, string> AdditionalData { get; set; }
    }
}
