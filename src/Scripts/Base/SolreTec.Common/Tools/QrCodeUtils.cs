/*
 * Draws text as a QR code into a new texture, and sizes a RawImage to fit its parent while keeping
 * the texture's aspect ratio. The two static methods share no state.
 */
using UnityEngine;
using UnityEngine.UI;
using ZXing;
using ZXing.Common;

namespace SolreTec.Common.Tools
{
  public class QrCodeUtils
  {
    public static Texture2D GenerateQRCode(string textForEncoding, int width, int height)
    {
      BarcodeWriter writer = new()
      {
        Format = BarcodeFormat.QR_CODE,
        Options = new EncodingOptions()
        {
          Width = width,
          Height = height,
          Margin = 0
        },
      };

      // This hint makes non-ASCII text encode as UTF-8 bytes.
      writer.Options.Hints.Add(ZXing.EncodeHintType.CHARACTER_SET, "UTF-8");

      Color32[] convertPixelToTexture = writer.Write(textForEncoding);

      Texture2D encoded = new(width, height);
      // SetPixels32 needs one colour per texel, so the writer's output must match the requested
      // width and height; Apply then uploads the pixels.
      encoded.SetPixels32(convertPixelToTexture);
      encoded.Apply();

      return encoded;
    }

    public static Vector2 FitWithParent(RawImage image, float padding = 0)
    {
      float imageWidth = 0;
      float imageHeight = 0;
      RectTransform rTransformParent = image.transform.parent as RectTransform;
      RectTransform rTransformImage = image.GetComponent<RectTransform>();
      if (image.texture != null)
      {
        if (!rTransformParent)
        {
          return rTransformImage.sizeDelta;
        }

        // Padding is a fraction of the parent, so a padding of 0.1 leaves a factor of 0.9.
        padding = 1 - padding;
        float ratio = (float)image.texture.width / image.texture.height;

        Rect rectParent = new Rect(0, 0, rTransformParent.rect.width, rTransformParent.rect.height);
        // At a rounded z rotation of 90 or 270 degrees the image lies sideways, so the parent's
        // width and height are swapped before fitting.
        if (Mathf.RoundToInt(rTransformImage.eulerAngles.z) % 180 == 90)
        {
          rectParent.size = new Vector2(rectParent.height, rectParent.width);
        }

        imageHeight = rectParent.height * padding;
        imageWidth = imageHeight * ratio;
        // Example: a parent of 400x300, a texture of 200x100 and padding 0.1 give height 270 and
        // width 540. That exceeds 360, so width becomes 360 and height 180.
        if (imageWidth > rectParent.width * padding)
        {
          imageWidth = rectParent.width * padding;
          imageHeight = imageWidth / ratio;
        }
      }

      // Without a texture both sizes are still 0, so the image collapses to zero size.
      rTransformImage.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, imageWidth);
      rTransformImage.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, imageHeight);
      return rTransformImage.sizeDelta;
    }
  }
}
