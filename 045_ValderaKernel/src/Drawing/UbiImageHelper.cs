/*
 * Re-encodes and resizes images with GDI+ and saves them to a file or a stream. Each convert or
 * resize method draws the source onto a new bitmap with high-quality bicubic settings, then saves
 * it with an encoder picked by its position in the ImageCodecInfo.GetImageEncoders list. The
 * encoder is chosen from the destination extension in _getEncoder, or from the source RawFormat in
 * ResizeImageStream. Source files are read through ImageFromFile, which turns an unreadable file
 * into a 1x1 bitmap. Errors while converting or saving are rethrown as UbiException.
 */
using System;
using System.Drawing.Imaging;
using System.IO;

using Valdera.Kernel.Core;

namespace Valdera.Kernel.Drawing
{
	public static class UbiImageHelper
	{
		/// <summary>
		/// Handed to Image.GetThumbnailImage through AbortCallback; GDI+ calls it to ask whether to
		/// stop early, and returning false lets the thumbnail finish.
		/// </summary>
		private static bool _thumbnailCallback()
		{
			return false;
		}

		public static readonly System.Drawing.Image.GetThumbnailImageAbort AbortCallback =
		new System.Drawing.Image.GetThumbnailImageAbort(UbiImageHelper._thumbnailCallback);

		/// <summary>
		/// Writes the image to destFile at its own size, so only the encoding changes; the caller
		/// keeps ownership of sourceFile and it is not disposed here.
		/// </summary>
		public static void ConvertImageFile(System.Drawing.Image sourceFile, string destFile)
		{
			try
			{
				using (System.Drawing.Image newsourceFile = new System.Drawing.Bitmap(sourceFile, sourceFile.Width, sourceFile.Height))
				{
					System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newsourceFile);

					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
					g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
					g.DrawImage(sourceFile, 0, 0, sourceFile.Width, sourceFile.Height);

					System.Drawing.Imaging.ImageCodecInfo[] codecInfo = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
					System.Drawing.Imaging.ImageCodecInfo currentEncoder = _getEncoder(destFile);
					System.Drawing.Imaging.EncoderParameters encParams = new System.Drawing.Imaging.EncoderParameters(2);
					// Every save in this class passes these same two parameters, whichever encoder
					// was picked.
					encParams.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)2);
					encParams.Param[1] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)100);

					newsourceFile.Save(destFile, currentEncoder, encParams);
				}
			}
			catch (Exception e)
			{
				throw new UbiException(e, "Error while converting image to " + destFile);
			}
		}

		/// <summary>
		/// Fits the image inside maxWidth by maxHeight, keeping its aspect ratio and never going
		/// wider than the source. Width is fitted first and height is checked second. For example,
		/// 2000x1000 into 800x600 gives 800x400. 1000x2000 first gives 800x1600; the height
		/// overflows, so the width becomes round(1000 / (2000/600)) = 300 and the height 600.
		/// </summary>
		public static void ResizeImageFile(string sourceFile, string destFile, int maxWidth, int maxHeight)
		{
			try
			{
				int newWidth = maxWidth, newHeight = maxHeight;
				// An unreadable source comes back as a 1x1 bitmap, which produces a 1x1 output
				// file rather than an exception.
				System.Drawing.Image newImage = UbiImageHelper.ImageFromFile(sourceFile);

				if (newImage.Width < maxWidth)
					newWidth = newImage.Width;

				newHeight = (int)System.Math.Round(newImage.Height / (double)(newImage.Width / (double)newWidth));
				if (newHeight > maxHeight)
				{
					newWidth = (int)System.Math.Round(newImage.Width / (double)(newImage.Height / (double)maxHeight));
					newHeight = (int)System.Math.Round(newImage.Height / (double)(newImage.Width / (double)newWidth));
				}

				System.Drawing.Image outBmp = new System.Drawing.Bitmap(newWidth, newHeight);
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(outBmp);

				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.DrawImage(newImage, 0, 0, newWidth, newHeight);
				g.Dispose();

				//release resources
				newImage.Dispose();
				newImage = null;

				// The source was disposed above, before the save. This releases the file handle
				// that Image.FromFile keeps open, so destFile may be the same path as sourceFile.
				System.Drawing.Imaging.ImageCodecInfo currentEncoder = _getEncoder(destFile);
				System.Drawing.Imaging.EncoderParameters encParams = new System.Drawing.Imaging.EncoderParameters(2);
				encParams.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)2);
				encParams.Param[1] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)100);
				outBmp.Save(destFile, currentEncoder, encParams);
				outBmp.Dispose();
			}
			catch (Exception e)
			{
				throw new UbiException(e, "Error while resizing image file : " + sourceFile);
			}
		}

		/// <summary>
		/// Fits the image to a target box by the branch rules below and truncates to whole pixels.
		/// With width 200 and height 150: 800x600 becomes 200x150. 600x800 is portrait, so its
		/// height becomes 150 and its width 112.5, kept as 112. A source no wider than 200 only
		/// matches the height, so 100x50 becomes 300x150.
		/// </summary>
		public static void ResizeImageFamily(string sourceFile, string destFile, int width, int height)
		{
			try
			{
				System.Drawing.Image newImage = UbiImageHelper.ImageFromFile(sourceFile);
				int miniHeight = height;
				int miniWidth = width;
				double HeightActuel = newImage.Height;
				double WidthActuel = newImage.Width;
				double ratio = 0;

				if (WidthActuel > miniWidth)
				{
					if (WidthActuel > HeightActuel)
					{
						ratio = miniWidth / WidthActuel;
						WidthActuel = miniWidth;
						HeightActuel = HeightActuel * ratio;
					}
					else
					{
						ratio = miniHeight / HeightActuel;
						HeightActuel = miniHeight;
						WidthActuel = WidthActuel * ratio;
						// A portrait image that is still too wide after fitting the height is
						// brought back to the width limit, and its height shrinks by the same
						// ratio.
						if (WidthActuel > miniWidth)
						{
							ratio = miniWidth / WidthActuel;
							WidthActuel = miniWidth;
							HeightActuel = HeightActuel * ratio;
						}
					}
				}
				else
				{
					ratio = miniHeight / HeightActuel;
					HeightActuel = miniHeight;
					WidthActuel = WidthActuel * ratio;
				}
				width = (int)WidthActuel;
				height = (int)HeightActuel;

				// create a new Bitmap with dimensions for the thumbnail.
				System.Drawing.Image outBmp = new System.Drawing.Bitmap(width, height);
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(outBmp);

				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.DrawImage(newImage, 0, 0, width, height);
				g.Dispose();

				//release resources
				newImage.Dispose();
				newImage = null;

				System.Drawing.Imaging.ImageCodecInfo currentEncoder = _getEncoder(destFile);
				System.Drawing.Imaging.EncoderParameters encParams = new System.Drawing.Imaging.EncoderParameters(2);
				encParams.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)2);
				encParams.Param[1] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)100);
				outBmp.Save(destFile, currentEncoder, encParams);
				outBmp.Dispose();
			}
			catch (Exception e)
			{
				throw new UbiException(e, "Error while resizing image file : " + sourceFile);
			}
		}

		/// <summary>
		/// Any load error is logged under "INVALID_IMAGE" and replaced by a new 1x1 bitmap. This
		/// includes the OutOfMemoryException that Image.FromFile raises for an unsupported format.
		/// A bad file therefore yields an image rather than an exception, and the caller must
		/// dispose whichever image comes back.
		/// </summary>
		public static System.Drawing.Image ImageFromFile(string sourceFile)
		{
			System.Drawing.Image result;

			try
			{
				result = System.Drawing.Image.FromFile(sourceFile);
				return result;
			}
			catch (OutOfMemoryException)
			{
				result = new System.Drawing.Bitmap(1, 1);
				UbiLog.Warning("INVALID_IMAGE", "try to load an invalid image : " + sourceFile);
				return result;
			}
			catch (Exception)
			{
				result = new System.Drawing.Bitmap(1, 1);
				UbiLog.Warning("INVALID_IMAGE", "try to load an invalid image : " + sourceFile);
				return result;
			}
		}

		/// <summary>
		/// A portrait image keeps the given width and a landscape or square image keeps the given
		/// height; the other side follows the aspect ratio. For example, 600x800 with width 300
		/// gives ratio 2 and height 400. The image passed in is disposed before the save, and the
		/// stream is written but not closed.
		/// </summary>
		public static void ResizeImageStream(System.Drawing.Image image, Stream stream, int width, int height)
		{
			try
			{
				if (image.Width < image.Height)
				{
					float ratio = image.Width / (float)width;
					height = (int)(image.Height / ratio);
				}
				else
				{
					float ratio = image.Height / (float)height;
					width = (int)(image.Width / ratio);
				}

				System.Drawing.Image outBmp = new System.Drawing.Bitmap(width, height);
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(outBmp);

				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.DrawImage(image, 0, 0, width, height);
				g.Dispose();

				System.Drawing.Imaging.ImageCodecInfo[] codecInfo = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
				// Uses the same index mapping as _getEncoder, but keyed on RawFormat; any unlisted
				// format takes index 1.
				System.Drawing.Imaging.ImageCodecInfo currentEncoder = codecInfo[1];

				if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
				{
					currentEncoder = codecInfo[0];
				}
				else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
				{
					currentEncoder = codecInfo[2];
				}
				else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
				{
					currentEncoder = codecInfo[3];
				}
				else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
				{
					currentEncoder = codecInfo[4];
				}

				System.Drawing.Imaging.EncoderParameters encParams = new System.Drawing.Imaging.EncoderParameters(2);
				encParams.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)2);
				encParams.Param[1] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)100);

				// RawFormat must be read before this point, because the source can't be used after
				// disposal.
				image.Dispose();
				image = null;

				outBmp.Save(stream, currentEncoder, encParams);
				outBmp.Dispose();
			}
			catch (Exception e)
			{
				throw new UbiException(e, "Error while resizing image");
			}
		}

		/// <summary>
		/// Compares case-insensitively against the extension, including the leading dot that
		/// Path.GetExtension keeps. Only ".tiff" reaches index 3, so ".tif", an empty extension and
		/// any unlisted extension all fall to index 1.
		/// </summary>
		private static System.Drawing.Imaging.ImageCodecInfo _getEncoder(string destFile)
		{
			System.Drawing.Imaging.ImageCodecInfo[] codecInfo = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
			System.Drawing.Imaging.ImageCodecInfo currentEncoder = codecInfo[1];
			string ext = Path.GetExtension(destFile);
			if (ext.Equals(".bmp", StringComparison.InvariantCultureIgnoreCase))
			{
				currentEncoder = codecInfo[0];
			}
			else if (ext.Equals(".gif", StringComparison.InvariantCultureIgnoreCase))
			{
				currentEncoder = codecInfo[2];
			}
			else if (ext.Equals(".tiff", StringComparison.InvariantCultureIgnoreCase))
			{
				currentEncoder = codecInfo[3];
			}
			else if (ext.Equals(".png", StringComparison.InvariantCultureIgnoreCase))
			{
				currentEncoder = codecInfo[4];
			}
			return currentEncoder;
		}

		public static System.Drawing.Image ImageFromByteArray(byte[] bytes)
		{
			if(bytes == null || bytes.Length==0) return null;

			// GDI+ normally expects the source stream to stay open for the image's lifetime, so
			// it is not disposed here.
			var ms = new System.IO.MemoryStream(bytes);
			{
				return System.Drawing.Image.FromStream(ms);
			}
		}

		/// <summary>
		/// Saves in the image's own RawFormat, so the bytes keep the format the image was loaded
		/// in; the caller keeps ownership of img.
		/// </summary>
		public static byte[] ByteArrayFromImage(System.Drawing.Image img)
		{
			using (var ms = new System.IO.MemoryStream())
			{
			    img.Save(ms, img.RawFormat);
				return ms.ToArray();
			}
		}
	}
}
