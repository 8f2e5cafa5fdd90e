/*
 * RPC client for the server's "ImagesService". Each method writes its arguments through a writer
 * delegate and sends it under an operation name. Query is used when a reply is read back, and
 * Command when no reply is read. Arguments are written and replies read in a fixed order per
 * operation, so that order must match the server side. The session id comes from the constructor's
 * delegate on each read of SessionId.
 */
using System;
using System.Collections.Generic;
using Centaur.Client.Rpc;
using EasyWeb.Interfaces;
using EasyWeb.Shared.EwImages;
using Zenrilin.Data.Transport;

namespace EasyWeb.Client.EwImages {
    public sealed class EwImagesService : RpcServiceClient, IEwImagesService {
        /// <summary>
        /// Called on every SessionId read; the value is not cached here.
        /// </summary>
        private readonly Func<string> _GetSessionId;

        public EwImagesService(string baseUrl, Func<string> getSessionId)
            : base(baseUrl, "ImagesService") {
            _GetSessionId = getSessionId;
        }

        protected override string SessionId {
            get { return _GetSessionId(); }
        }

        #region IEwImagesService methods
        public EwSysImageData[] GetImages(EwObjectIdentifier parentObject) {
            // The delegate runs later inside Query and captures parentObject.
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteSerializable(parentObject);
            };

            ITransportReader reader = Query(operation, "GetImages");
            return reader.ReadSerializableArray<EwSysImageData>();
        }

        public EwSysImageFileInfo[] GetImagesFileInfo(Guid[] guidImages) {
            RpcServiceClient.WriteRequestDelegate operation = writer => writer.WriteGuidArray(guidImages);
            ITransportReader reader = Query(operation, "GetImagesFileInfo");
            return reader.ReadSerializableArray<EwSysImageFileInfo>();
        }

        /// <summary>
        /// The optional texts use the nullable string form, so null can be sent, while fileName
        /// uses the plain form. The reply is the new image's Guid.
        /// </summary>
        public Guid CreateImage(EwObjectIdentifier parentObject, string fileName, string title = null, string comment = null, string userData1 = null, string userData2 = null) {
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteSerializable(parentObject);
                writer.WriteString(fileName);
                writer.WriteStringNullable(title);
                writer.WriteStringNullable(comment);
                writer.WriteStringNullable(userData1);
                writer.WriteStringNullable(userData2);
            };

            ITransportReader reader = Query(operation, "CreateImage");
            return reader.ReadGuid();
        }

        /// <summary>Удаляет указанные картинки.</summary>
        public void DeleteImages(EwObjectIdentifier parentObject, Guid[] guidImages) {
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteSerializable(parentObject);
                writer.WriteGuidArray(guidImages);
            };

            Command(operation, "DeleteImages");
        }

        public Dictionary<string, string> GetImageTexts(Guid ewImageId) {
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteGuid(ewImageId);
            };

            ITransportReader reader = Query(operation, "GetImageTexts");

            // The reply is a 7-bit encoded count, then that many key/value pairs. Values may be
            // null, and a repeated key keeps its last value.
            int n = reader.Read7BitEncodedInt();
            Dictionary<string, string> pars = new Dictionary<string, string>();
            for(int i = 0; i < n; i++) {
                string key = reader.ReadString();
                string value = reader.ReadStringNullable();
                pars[key] = value;
            }

            return pars;
        }

        public void SetImageTexts(Guid ewImageId, Dictionary<string, string> pars) {
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteGuid(ewImageId);
                // The same layout GetImageTexts reads: a count, then each key with a nullable
                // value.
                writer.Write7BitEncodedInt(pars.Count);
                foreach(KeyValuePair<string, string> keyValuePair in pars) {
                    writer.WriteString(keyValuePair.Key);
                    writer.WriteStringNullable(keyValuePair.Value);
                }
            };

            Command(operation, "SetImageTexts");
        }

        public void TransformImages(Guid[] guidImages, string transformType) {
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteGuidArray(guidImages);
                writer.WriteString(transformType);
            };

            Command(operation, "TransformImages");
        }

        public void SetOrder(EwObjectIdentifier parentObject, Guid[] imagesOrder) {
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteSerializable(parentObject);
                writer.WriteGuidArray(imagesOrder);
            };

            Command(operation, "SetOrder");
        }

        /// <summary>
        /// Image bytes go up in pieces. Each call carries one chunk with its byte offset, lastPart
        /// flags the final piece, and position is sent as a nullable int.
        /// </summary>
        public void UploadImage(Guid guidImage, int offset, byte[] data, bool lastPart, int? position) {
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteGuid(guidImage);
                writer.WriteInt32(offset);
                writer.WriteByteArray(data);
                writer.WriteBoolean(lastPart);
                writer.WriteInt32Nullable(position);
            };

            Command(operation, "UploadImage");
        }

        /// <summary>
        /// Same chunked layout as UploadImage, addressed to an existing image and without a
        /// position.
        /// </summary>
        public void ReplaceImage(Guid originalImageGuid, int offset, byte[] data, bool lastPart) {
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteGuid(originalImageGuid);
                writer.WriteInt32(offset);
                writer.WriteByteArray(data);
                writer.WriteBoolean(lastPart);
            };

            Command(operation, "ReplaceImage");
        }

        /// <summary>
        /// Requests the byte range given by offset and length. The reply is read as a nullable
        /// format Guid, returned through imageFormat, and then the byte array.
        /// </summary>
        public byte[] DownloadImage(out Guid? imageFormat, Guid guidImage, int offset, int length) {
            RpcServiceClient.WriteRequestDelegate operation = writer => {
                writer.WriteGuid(guidImage);
                writer.WriteInt32(offset);
                writer.WriteInt32(length);
            };

            ITransportReader reader = Query(operation, "DownloadImage");
            imageFormat = reader.ReadGuidNullable();
            byte[] result = reader.ReadByteArray();
            return result;
        }
        #endregion IEwImagesService methods
    }
}
