using System;
using System.ServiceModel;
using EasyWeb.Interfaces;
using EasyWeb.Shared.EwImages;

namespace EasyWeb.Client.ImagesService
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
  [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ImagesService.EwImagesService")]
  public interface EwImagesService
  {    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/GetImages", ReplyAction="http://tempuri.org/EwImagesService/GetImagesResponse")]
    EwSysImageData[] GetImages(EasyWeb.Interfaces.EwObjectIdentifier aParentObject);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/GetImagesFileInfo", ReplyAction="http://tempuri.org/EwImagesService/GetImagesFileInfoResponse")]
    EwSysImageFileInfo[] GetImagesFileInfo(System.Guid[] aGuidImages);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/CreateImage", ReplyAction="http://tempuri.org/EwImagesService/CreateImageResponse")]
    System.Guid CreateImage(EasyWeb.Interfaces.EwObjectIdentifier aParentObject, string aFileName, string aTitle, string aComment, string aUserData1, string aUserData2);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/DeleteImages", ReplyAction="http://tempuri.org/EwImagesService/DeleteImagesResponse")]
    void DeleteImages(EasyWeb.Interfaces.EwObjectIdentifier aParentObject, System.Guid[] aGuidImages);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/GetImageTexts", ReplyAction="http://tempuri.org/EwImagesService/GetImageTextsResponse")]
    System.Collections.Generic.Dictionary<string, string> GetImageTexts(System.Guid aEwImageId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/SetImageTexts", ReplyAction="http://tempuri.org/EwImagesService/SetImageTextsResponse")]
    void SetImageTexts(System.Guid aEwImageId, System.Collections.Generic.Dictionary<string, string> aPars);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/TransformImages", ReplyAction="http://tempuri.org/EwImagesService/TransformImagesResponse")]
    void TransformImages(System.Guid[] aGuidImages, string aTransformType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/SetOrder", ReplyAction="http://tempuri.org/EwImagesService/SetOrderResponse")]
    void SetOrder(EasyWeb.Interfaces.EwObjectIdentifier aParentObject, System.Guid[] aImagesOrder);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/UploadImage", ReplyAction="http://tempuri.org/EwImagesService/UploadImageResponse")]
    void UploadImage(System.Guid aGuidImage, int aOffset, byte[] aData, bool aLastPart, System.Nullable<int> aPosition);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EwImagesService/DownloadImage", ReplyAction="http://tempuri.org/EwImagesService/DownloadImageResponse")]
    byte[] DownloadImage(out System.Nullable<System.Guid> aImageFormat, System.Guid aGuidImage, int aOffset, int aLength);
  }
}
