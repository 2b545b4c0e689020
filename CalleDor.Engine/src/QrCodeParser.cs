/*
 * Reads a QR code from an SKBitmap's raw pixel bytes with ZXing, then pulls a value of the
 * requested kind out of the decoded text. Parse decodes first and then dispatches on QrType to a
 * matching extractor. A failure at either step returns false with a null output value.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SkiaSharp;
using ZXing;
using ZXing.Common;

namespace CalleDor.Engine
{
    public static class QrCodeParser
    {
        public enum QrType
        {
            FighterId
        }

        public static bool Parse(SKBitmap bitmap, QrType type, out string parsedValue)
        {
            var result = DecodeBitmap(bitmap);
            // DecodeBitmap returns null when no QR code is found, so this check also stops on an
            // unreadable image before any parsing.
            if (string.IsNullOrWhiteSpace(result))
            {
                parsedValue = null;
                return false;
            }

            switch (type)
            {
                case QrType.FighterId:
                    return ParseFighterId(result, out parsedValue);
                default:
                    parsedValue = null;
                    return false;
            }
        }

        private static string DecodeBitmap(SKBitmap bitmap)
        {
            var reader = new BarcodeReader
            {
                Options = new DecodingOptions
                {
                    PossibleFormats = new List<BarcodeFormat>
                    {
                        BarcodeFormat.QR_CODE
                    }
                }
            };

            // The null-conditional turns a failed decode into null text instead of an exception.
            return reader.Decode(
                bitmap.Bytes,
                bitmap.Width,
                bitmap.Height,
                RGBLuminanceSource.BitmapFormat.Unknown
            )?.Text;
        }

        private static bool ParseFighterId(
            string value,
            out string parsedValue
        )
        {
            // For example, "x#player#123#y" yields "123". Only the first match is used, and the
            // captured part holds digits only.
            var match = Regex.Match(value, @"#player#([0-9]+)");
            if (match.Success)
            {
                parsedValue = match.Groups[1].Value;
                return true;
            }

            parsedValue = null;
            return false;
        }
    }
}
