/*
 * Service contract for images attached to a parent object. It covers listing, creating, deleting,
 * ordering and transforming images and editing their texts. CreateImage returns a Guid that later
 * calls, such as UploadImage, take to identify the image. Image bytes move in chunks given by an
 * offset, with a flag marking the last part on upload.
 */
using System;
using System.Collections.Generic;
using EasyWeb.Interfaces;
using EasyWeb.Client.EwImages;

namespace EasyWeb.Shared.EwImages
{
    public interface IEwImagesService
    {
        EwSysImageData[] GetImages(EwObjectIdentifier parentObject);

        EwSysImageFileInfo[] GetImagesFileInfo(Guid[] guidImages);

        Guid CreateImage(EwObjectIdentifier parentObject, string fileName, string title, string comment, string userData1, string userData2);

        void DeleteImages(EwObjectIdentifier parentObject, Guid[] guidImages);

        Dictionary<string, string> GetImageTexts(Guid ewImageId);

        void SetImageTexts(Guid ewImageId, Dictionary<string, string> pars);
        
        void TransformImages(Guid[] guidImages, string transformType);

        void SetOrder(EwObjectIdentifier parentObject, Guid[] imagesOrder);

        void UploadImage(Guid guidImage, int offset, byte[] data, bool lastPart, int? position);

        void ReplaceImage(Guid originalImageGuid, int offset, byte[] data, bool lastPart);

        /// <summary>
        /// Returns the requested byte range and reports the image format through the out parameter.
        /// </summary>
        byte[] DownloadImage(out Guid? imageFormat, Guid guidImage, int offset, int length);
    }
}
