/*
 * Checks the model layer without any page. ImgInfo is filled from an image search result through
 * JsonHelper, truncated JSON makes JsonHelper throw, and MainPageViewModel and ImageViewModel
 * report each property they set through PropertyChanged.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Media.Imaging;
using PictureScan.Common;
using PictureScan.Model;
using PictureScan.ViewModels;
using Xunit;

namespace PictureScan.Tests
{
    public class ModelTests
    {
        [Fact]
        public void JsonToObjectReadsEveryMappedFieldOfAnImageSearchResult()
        {
            var info = JsonHelper.JsonToObject<ImgInfo>(@"{""thumbURL"":""http://t/1.jpg"",""pageNum"":3,""objURL"":""http://o/1.jpg"",
                ""fromURL"":""http://f/"",""fromURLHost"":""f"",""currentIndex"":""7"",""width"":800,""height"":600,""type"":""jpg"",
                ""filesize"":""120"",""bdImgnewsDate"":""2012-01-02"",""fromPageTitle"":""title"",""token"":""tk""}");

            Assert.Equal("http://t/1.jpg", info.ThumbURL);
            Assert.Equal(3, info.PageNum);
            Assert.Equal("http://o/1.jpg", info.ObjURL);
            Assert.Equal("http://f/", info.FromURL);
            Assert.Equal("f", info.FromURLHost);
            Assert.Equal("7", info.CurrentIndex);
            // The JSON key type lands in TypeExt, not in a property named after that key.
            Assert.Equal("jpg", info.TypeExt);
            Assert.Equal("2012-01-02", info.BdImgnewsDate);
            Assert.Equal("title", info.FromPageTitle);
            Assert.Equal("tk", info.Token);
            // SizeInfo is derived rather than mapped: width 800, height 600 and filesize "120"
            // combine into "800 * 600 120KB".
            Assert.Equal("800 * 600 120KB", info.SizeInfo);
        }

        [Fact]
        public void JsonToObjectThrowsOnMalformedJson()
        {
            // The input stops right after the width key, so parsing fails; ThrowsAny also accepts
            // exception types derived from SerializationException.
            Assert.ThrowsAny<SerializationException>(() => JsonHelper.JsonToObject<ImgInfo>("{\"width\":"));
        }

        [Fact]
        public void ViewModelsRaisePropertyChangedWithThePropertyName()
        {
            var main = new MainPageViewModel();
            var image = new ImageViewModel();
            var raised = new List<string>();
            main.PropertyChanged += (sender, e) => raised.Add("main " + e.PropertyName);
            image.PropertyChanged += (sender, e) => raised.Add("image " + e.PropertyName);

            Assert.Empty(main.Pictures);
            Assert.Null(main.SelectedPicture);
            main.Pictures = new();
            main.SelectedPicture = new BitmapImage();
            image.SelectedPicture = new BitmapImage();

            // Both handlers append to one list, so this also checks the order and that each setter
            // raises exactly one event named after its property.
            Assert.Equal(new[] { "main Pictures", "main SelectedPicture", "image SelectedPicture" }, raised);
        }
    }
}
