/*
 * Stores a Base64 image with an ID for XML serialization, with equality and hashing based only on
 * the Base64 text.
 */
using System;
using System.Xml.Serialization;

namespace telvoVia
{
	[Serializable]
	public class _2xPictureImageInfo
	{
		[XmlElement("ImageBase64ID")]
		public int ImageBase64ID { get; set; }
		
		[XmlElement("ImageBase64")]
		public string ImageBase64 { get; set; }

		//コンストラクタ
		public _2xPictureImageInfo()
		{
			ImageBase64ID = -1;
			ImageBase64 = "";
		}

		// 必要な情報をコンストラクト
		public _2xPictureImageInfo(Picture objPicture)
		{
			//各情報のコピー
			// ImageID…-1（IDはまだない）
			ImageBase64ID = -1;
			// Only the image text is copied; the ID stays -1 until one is assigned elsewhere.
			ImageBase64 = objPicture.ImageBase64;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			_2xPictureImageInfo objPictureImage = (_2xPictureImageInfo)obj;
			// The ID is ignored, so the same image with different IDs matches.
			if (objPictureImage != null && this.ImageBase64 == objPictureImage.ImageBase64)
				return true;
			return false;
		}

		public override int GetHashCode()
		{
			return ImageBase64 == null ? 0 : ImageBase64.GetHashCode();
		}

	}
}
