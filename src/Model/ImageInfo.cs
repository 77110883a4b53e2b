/*
 * Data contracts for image records read from JSON: an abstract base exposing a thumbnail address
 * and a size summary, and a concrete class that maps each JSON key to a property.
 */
using System.Runtime.Serialization;

namespace PictureScan.Model
{
    /// <summary>
    /// ImageInfoBase
    /// </summary>
    [DataContract]
    public abstract class ImageInfo
    {
        [DataMember(Name = "thumbURL")]   //小縮圖
        public abstract string ThumbURL { get; set; }

        public abstract string SizeInfo { get; }


    }

    /// <summary>
    /// Image詳細資料
    /// </summary>
    [DataContract]
    public class ImgInfo : ImageInfo
    {

        [DataMember(Name = "thumbURL")]   //小縮圖
        public override string ThumbURL { get; set; }
        [DataMember(Name = "pageNum")]   //所在頁數
        public int PageNum { get; set; }
        [DataMember(Name = "objURL")]   //原圖位址
        public string ObjURL { get; set; }
        [DataMember(Name = "fromURL")]   //原網頁位置
        public string FromURL { get; set; }
        [DataMember(Name = "fromURLHost")]   //包含原圖的網頁域名
        public string FromURLHost { get; set; }
        [DataMember(Name = "currentIndex")]   //索引
        public string CurrentIndex { get; set; }
        /// <summary>
        /// Width and Height are ints while Filesize and CurrentIndex stay strings, so SizeInfo
        /// inserts the size text as given.
        /// </summary>
        [DataMember(Name = "width")]    //寬度
        public int Width { get; set; }
        [DataMember(Name = "height")]    // 高度
        public int Height { get; set; }
        [DataMember(Name = "type")]    // 副檔名
        public string TypeExt { get; set; }
        [DataMember(Name = "filesize")]    // 檔案大小
        public string Filesize { get; set; }
        [DataMember(Name = "bdImgnewsDate")]    // 發表日期
        public string BdImgnewsDate { get; set; }
        [DataMember(Name = "fromPageTitle")]    // 網頁標題
        public string FromPageTitle { get; set; }
        [DataMember(Name = "token")]
        public string Token { get; set; }

        /// <summary>
        /// Example: Width 800, Height 600 and Filesize "120" give "800 * 600 120KB"; a null
        /// Filesize gives "800 * 600 KB".
        /// </summary>
        public override string SizeInfo
        {
            get { return string.Format("{0} * {1} {2}KB",Width.ToString(),Height.ToString(),Filesize); }
        }
    }
}
