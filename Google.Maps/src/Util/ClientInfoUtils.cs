using System;
using Google.Protobuf;
using UnityEngine;
using ClientInfo = Google.Maps.VectorTile.V1.ClientInfo;

namespace Google.Maps.Util
{
    /// <summary>
    /// Describes this app and device to the servers.
    /// </summary>
    internal static class ClientInfoUtils
    {
        /// <summary>
        /// The client info of this app and device.
        /// </summary>
        public static ClientInfo GetClientInfo()
        {
            var assemblyName = typeof(ClientInfoUtils).Assembly.GetName();
            return new ClientInfo
            {
                UserId = SystemInfo.deviceUniqueIdentifier,
                ApplicationId = Application.identifier,
                ApplicationVersion = Application.version,
                Platform = GetPlatform(),
                OperatingSystem = SystemInfo.operatingSystem,
                ApiClient = assemblyName.Name + "/" + assemblyName.Version,
                DeviceModel = SystemInfo.deviceModel
            };
        }

        /// <summary>
        /// The same client info as the message shared by the other APIs; both messages have the
        /// same fields and field numbers.
        /// </summary>
        public static Unity.ClientInfo GetSharedClientInfo()
        {
            return Unity.ClientInfo.Parser.ParseFrom(GetClientInfo().ToByteArray());
        }

        /// <summary>
        /// The client info as sent in the X-VectorTile-ClientInfo header: the serialized message in
        /// base 64.
        /// </summary>
        public static string BuildClientInfoString()
        {
            return Convert.ToBase64String(GetClientInfo().ToByteArray());
        }

        private static ClientInfo.Types.Platform GetPlatform()
        {
            if (Application.isEditor)
            {
                return ClientInfo.Types.Platform.Editor;
            }
            switch (Application.platform)
            {
                case RuntimePlatform.OSXPlayer:
                    return ClientInfo.Types.Platform.MacOs;
                case RuntimePlatform.WindowsPlayer:
                    return ClientInfo.Types.Platform.Windows;
                case RuntimePlatform.LinuxPlayer:
                    return ClientInfo.Types.Platform.Linux;
                case RuntimePlatform.Android:
                    return ClientInfo.Types.Platform.Android;
                case RuntimePlatform.IPhonePlayer:
                    return ClientInfo.Types.Platform.Ios;
                case RuntimePlatform.WebGLPlayer:
                    return ClientInfo.Types.Platform.WebGl;
                default:
                    return ClientInfo.Types.Platform.Unspecified;
            }
        }
    }
}
