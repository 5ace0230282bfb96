/*
 * Stand-in for the Intel IPP based colour conversion, flip and resize routines and the table
 * driven YUV/RGB converters that Module1's image wrappers call. They are plain pixel loops over
 * the caller's buffers with BT.601 (16-235) coefficients; the lookup table argument of the
 * *Conversion routines is not needed and not read.
 * Layouts: RGB24 is R,G,B bytes and BGR24 B,G,R; RGB32 one 0xAARRGGBB uint per pixel; RGB16 one
 * 5-6-5 ushort. YV12 is the Y plane then the V and U planes at half width and height; YV12b has
 * the same planes in Y, U, V order (I420); YV16 is Y, V, U with chroma at half width and full
 * height. YUY2 packs Y0 U Y1 V and UYVY U Y0 V Y1 per two pixels. "Reverse" writes the rows bottom
 * up. Buffers hold Width x Height pixels with no row padding.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Converts, flips and resizes whole frames as plain integer loops over caller-owned buffers,
    /// with no state kept between calls and no check of buffer sizes, so callers must supply
    /// buffers large enough for the layouts named above. Each public entry point only fixes the
    /// pixel format code, the plane order and the direction. It then hands off to shared loops:
    /// PlanarToRgb, RgbToPlanar420, Packed422ToRgb and RgbToPacked422 for colour, CopyPlane for
    /// flips and nearest-neighbour ResizePlane for resizes. Those loops read and write pixels
    /// through ReadRgb and WriteRgb, and convert with fixed-point BT.601 formulas shifted right by
    /// 8 and clipped to 0..255; for example Y=16, U=V=128 gives c=0, d=e=0 and so black (0, 0, 0).
    /// Plane offsets follow from Width x Height for luma and (Width+1)/2 x (Height+1)/2 for each
    /// 4:2:0 chroma plane (full Height for YV16): a 4 x 2 YV12 frame has 8 luma bytes, then two
    /// 2-byte chroma planes at offsets 8 and 10.
    /// </summary>
    const int PIXEL_RGB24 = 0;
    const int PIXEL_BGR24 = 1;
    const int PIXEL_RGB32 = 2;
    const int PIXEL_RGB16 = 3;

    static int BytesPerPixel(int nFormat)
    {
        return nFormat == PIXEL_RGB32 ? 4 : nFormat == PIXEL_RGB16 ? 2 : 3;
    }

    static byte ClipByte(int nValue)
    {
        return (byte)(nValue < 0 ? 0 : nValue > 255 ? 255 : nValue);
    }

    static unsafe void ReadRgb(byte* p, int nFormat, out int r, out int g, out int b)
    {
        switch (nFormat)
        {
            case PIXEL_BGR24:
                b = p[0]; g = p[1]; r = p[2];
                break;
            case PIXEL_RGB32:
                uint nArgb = *(uint*)p;
                r = (int)(nArgb >> 16) & 0xFF; g = (int)(nArgb >> 8) & 0xFF; b = (int)nArgb & 0xFF;
                break;
            case PIXEL_RGB16:
                ushort n565 = *(ushort*)p;
                r = ((n565 >> 11) & 0x1F) * 255 / 31; g = ((n565 >> 5) & 0x3F) * 255 / 63; b = (n565 & 0x1F) * 255 / 31;
                break;
            default:
                r = p[0]; g = p[1]; b = p[2];
                break;
        }
    }

    static unsafe void WriteRgb(byte* p, int nFormat, int r, int g, int b)
    {
        switch (nFormat)
        {
            case PIXEL_BGR24:
                p[0] = (byte)b; p[1] = (byte)g; p[2] = (byte)r;
                break;
            case PIXEL_RGB32:
                *(uint*)p = 0xFF000000u | (uint)(r << 16) | (uint)(g << 8) | (uint)b;
                break;
            case PIXEL_RGB16:
                *(ushort*)p = (ushort)(((r >> 3) << 11) | ((g >> 2) << 5) | (b >> 3));
                break;
            default:
                p[0] = (byte)r; p[1] = (byte)g; p[2] = (byte)b;
                break;
        }
    }

    static unsafe void WriteYuvAsRgb(byte* p, int nFormat, int y, int u, int v)
    {
        int c = 298 * (y - 16), d = u - 128, e = v - 128;
        WriteRgb(p, nFormat, ClipByte((c + 409 * e + 128) >> 8), ClipByte((c - 100 * d - 208 * e + 128) >> 8), ClipByte((c + 516 * d + 128) >> 8));
    }

    static byte RgbToY(int r, int g, int b)
    {
        return ClipByte(((66 * r + 129 * g + 25 * b + 128) >> 8) + 16);
    }

    static byte RgbToU(int r, int g, int b)
    {
        return ClipByte(((-38 * r - 74 * g + 112 * b + 128) >> 8) + 128);
    }

    static byte RgbToV(int r, int g, int b)
    {
        return ClipByte(((112 * r - 94 * g - 18 * b + 128) >> 8) + 128);
    }

    /// <summary>
    /// Planar YUV to RGB; nChromaRowShift is 1 for 4:2:0 (a chroma row per two rows) and 0 for
    /// 4:2:2.
    /// </summary>
    static unsafe void PlanarToRgb(byte* pDst, int nFormat, byte* pY, byte* pU, byte* pV, int nWidth, int nHeight, int nChromaRowShift, bool bReverse)
    {
        int nBpp = BytesPerPixel(nFormat);
        int nChromaWidth = (nWidth + 1) / 2;
        for (int y = 0; y < nHeight; y++)
        {
            byte* pRow = pDst + (long)(bReverse ? nHeight - 1 - y : y) * nWidth * nBpp;
            byte* pLumaRow = pY + (long)y * nWidth;
            long nChromaRow = (long)(y >> nChromaRowShift) * nChromaWidth;
            for (int x = 0; x < nWidth; x++)
            {
                WriteYuvAsRgb(pRow + x * nBpp, nFormat, pLumaRow[x], pU[nChromaRow + x / 2], pV[nChromaRow + x / 2]);
            }
        }
    }

    /// <summary>RGB to planar 4:2:0; each chroma sample averages a 2 x 2 block.</summary>
    static unsafe void RgbToPlanar420(byte* pSrc, int nFormat, byte* pY, byte* pU, byte* pV, int nWidth, int nHeight)
    {
        int nBpp = BytesPerPixel(nFormat);
        int nChromaWidth = (nWidth + 1) / 2, nChromaHeight = (nHeight + 1) / 2;
        for (int y = 0; y < nHeight; y++)
        {
            for (int x = 0; x < nWidth; x++)
            {
                ReadRgb(pSrc + ((long)y * nWidth + x) * nBpp, nFormat, out int r, out int g, out int b);
                pY[(long)y * nWidth + x] = RgbToY(r, g, b);
            }
        }
        for (int cy = 0; cy < nChromaHeight; cy++)
        {
            for (int cx = 0; cx < nChromaWidth; cx++)
            {
                int nSumR = 0, nSumG = 0, nSumB = 0, nCount = 0;
                for (int y = cy * 2; y < Math.Min(cy * 2 + 2, nHeight); y++)
                {
                    for (int x = cx * 2; x < Math.Min(cx * 2 + 2, nWidth); x++)
                    {
                        ReadRgb(pSrc + ((long)y * nWidth + x) * nBpp, nFormat, out int r, out int g, out int b);
                        nSumR += r; nSumG += g; nSumB += b; nCount++;
                    }
                }
                pU[(long)cy * nChromaWidth + cx] = RgbToU(nSumR / nCount, nSumG / nCount, nSumB / nCount);
                pV[(long)cy * nChromaWidth + cx] = RgbToV(nSumR / nCount, nSumG / nCount, nSumB / nCount);
            }
        }
    }

    /// <summary>Packed 4:2:2 (YUY2, or UYVY when bUyvy) to RGB.</summary>
    static unsafe void Packed422ToRgb(byte* pSrc, bool bUyvy, byte* pDst, int nFormat, int nWidth, int nHeight)
    {
        int nBpp = BytesPerPixel(nFormat);
        int nY0 = bUyvy ? 1 : 0, nU = bUyvy ? 0 : 1, nY1 = bUyvy ? 3 : 2, nV = bUyvy ? 2 : 3;
        for (int y = 0; y < nHeight; y++)
        {
            for (int x = 0; x + 1 < nWidth; x += 2)
            {
                byte* p = pSrc + ((long)y * nWidth + x) * 2;
                byte* pOut = pDst + ((long)y * nWidth + x) * nBpp;
                WriteYuvAsRgb(pOut, nFormat, p[nY0], p[nU], p[nV]);
                WriteYuvAsRgb(pOut + nBpp, nFormat, p[nY1], p[nU], p[nV]);
            }
        }
    }

    /// <summary>RGB to packed 4:2:2 (YUY2, or UYVY when bUyvy); chroma averages the pixel pair.</summary>
    static unsafe void RgbToPacked422(byte* pSrc, int nFormat, byte* pDst, bool bUyvy, int nWidth, int nHeight)
    {
        int nBpp = BytesPerPixel(nFormat);
        int nY0 = bUyvy ? 1 : 0, nU = bUyvy ? 0 : 1, nY1 = bUyvy ? 3 : 2, nV = bUyvy ? 2 : 3;
        for (int y = 0; y < nHeight; y++)
        {
            for (int x = 0; x + 1 < nWidth; x += 2)
            {
                byte* pIn = pSrc + ((long)y * nWidth + x) * nBpp;
                byte* p = pDst + ((long)y * nWidth + x) * 2;
                ReadRgb(pIn, nFormat, out int r0, out int g0, out int b0);
                ReadRgb(pIn + nBpp, nFormat, out int r1, out int g1, out int b1);
                p[nY0] = RgbToY(r0, g0, b0);
                p[nY1] = RgbToY(r1, g1, b1);
                p[nU] = RgbToU((r0 + r1) / 2, (g0 + g1) / 2, (b0 + b1) / 2);
                p[nV] = RgbToV((r0 + r1) / 2, (g0 + g1) / 2, (b0 + b1) / 2);
            }
        }
    }

    /// <summary>Copies a plane of nRows rows of nRowBytes, upside down when bFlip.</summary>
    static unsafe void CopyPlane(byte* pDst, byte* pSrc, int nRowBytes, int nRows, bool bFlip)
    {
        for (int y = 0; y < nRows; y++)
        {
            memmove(pDst + (long)(bFlip ? nRows - 1 - y : y) * nRowBytes, pSrc + (long)y * nRowBytes, (ulong)nRowBytes);
        }
    }

    /// <summary>Nearest-neighbour resize of a plane of nBpp-byte pixels.</summary>
    static unsafe void ResizePlane(byte* pDst, int nDstWidth, int nDstHeight, byte* pSrc, int nSrcWidth, int nSrcHeight, int nBpp)
    {
        for (int y = 0; y < nDstHeight; y++)
        {
            long nSrcRow = (long)y * nSrcHeight / nDstHeight;
            for (int x = 0; x < nDstWidth; x++)
            {
                long nSrcCol = (long)x * nSrcWidth / nDstWidth;
                byte* pIn = pSrc + (nSrcRow * nSrcWidth + nSrcCol) * nBpp;
                byte* pOut = pDst + ((long)y * nDstWidth + x) * nBpp;
                for (int i = 0; i < nBpp; i++)
                    pOut[i] = pIn[i];
            }
        }
    }

    /// <summary>Resizes the three planes of a 4:2:0 frame by the factors (rounded sizes).</summary>
    static unsafe void ResizePlanar420(byte* pDst, byte* pSrc, int nWidth, int nHeight, double xFactor, double yFactor)
    {
        int nDstWidth = (int)(nWidth * xFactor + 0.5), nDstHeight = (int)(nHeight * yFactor + 0.5);
        int nSrcChromaWidth = (nWidth + 1) / 2, nSrcChromaHeight = (nHeight + 1) / 2;
        int nDstChromaWidth = (nDstWidth + 1) / 2, nDstChromaHeight = (nDstHeight + 1) / 2;
        long nSrcChroma = (long)nSrcChromaWidth * nSrcChromaHeight, nDstChroma = (long)nDstChromaWidth * nDstChromaHeight;
        ResizePlane(pDst, nDstWidth, nDstHeight, pSrc, nWidth, nHeight, 1);
        byte* pSrcChroma = pSrc + (long)nWidth * nHeight;
        byte* pDstChroma = pDst + (long)nDstWidth * nDstHeight;
        ResizePlane(pDstChroma, nDstChromaWidth, nDstChromaHeight, pSrcChroma, nSrcChromaWidth, nSrcChromaHeight, 1);
        ResizePlane(pDstChroma + nDstChroma, nDstChromaWidth, nDstChromaHeight, pSrcChroma + nSrcChroma, nSrcChromaWidth, nSrcChromaHeight, 1);
    }

    static unsafe void YV12ToRgb24(byte* pRgb, byte* pYV12, int Width, int Height, bool bUFirst, bool bReverse)
    {
        long nLuma = (long)Width * Height, nChroma = (long)((Width + 1) / 2) * ((Height + 1) / 2);
        byte* pFirst = pYV12 + nLuma, pSecond = pFirst + nChroma;
        PlanarToRgb(pRgb, PIXEL_RGB24, pYV12, bUFirst ? pFirst : pSecond, bUFirst ? pSecond : pFirst, Width, Height, 1, bReverse);
    }

    static unsafe void YV16ToRgb24(byte* pRgb, byte* pYV16, int Width, int Height, bool bReverse)
    {
        long nLuma = (long)Width * Height, nChroma = (long)((Width + 1) / 2) * Height;
        PlanarToRgb(pRgb, PIXEL_RGB24, pYV16, pYV16 + nLuma + nChroma, pYV16 + nLuma, Width, Height, 0, bReverse);
    }

    static unsafe void RgbToYV12(byte* pYV12, byte* pSrc, int nFormat, int Width, int Height, bool bUFirst)
    {
        long nLuma = (long)Width * Height, nChroma = (long)((Width + 1) / 2) * ((Height + 1) / 2);
        byte* pFirst = pYV12 + nLuma, pSecond = pFirst + nChroma;
        RgbToPlanar420(pSrc, nFormat, pYV12, bUFirst ? pFirst : pSecond, bUFirst ? pSecond : pFirst, Width, Height);
    }

    internal static unsafe void IppYV12toRgb24(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        YV12ToRgb24(pRgb, pYV12, Width, Height, false, false);
    }

    internal static unsafe void IppYV12toRgb24Reverse(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        YV12ToRgb24(pRgb, pYV12, Width, Height, false, true);
    }

    internal static unsafe void IppYV12btoRgb24(byte* pRgb, byte* pYV12b, int Width, int Height)
    {
        YV12ToRgb24(pRgb, pYV12b, Width, Height, true, false);
    }

    internal static unsafe void IppYV12btoRgb24Reverse(byte* pRgb, byte* pYV12b, int Width, int Height)
    {
        YV12ToRgb24(pRgb, pYV12b, Width, Height, true, true);
    }

    internal static unsafe void IppYV16toRgb24(byte* pRgb, byte* pYV16, int Width, int Height)
    {
        YV16ToRgb24(pRgb, pYV16, Width, Height, false);
    }

    internal static unsafe void IppYV16toRgb24Reverse(byte* pRgb, byte* pYV16, int Width, int Height)
    {
        YV16ToRgb24(pRgb, pYV16, Width, Height, true);
    }

    internal static unsafe void IppRgb24toYV12(byte* pYV12, byte* pRgb, int Width, int Height)
    {
        RgbToYV12(pYV12, pRgb, PIXEL_RGB24, Width, Height, false);
    }

    internal static unsafe void IppRgb24toYV12b(byte* pYV12b, byte* pRgb, int Width, int Height)
    {
        RgbToYV12(pYV12b, pRgb, PIXEL_RGB24, Width, Height, true);
    }

    internal static unsafe void IppBgr24toYV12b(byte* pYV12b, byte* pBgr, int Width, int Height)
    {
        RgbToYV12(pYV12b, pBgr, PIXEL_BGR24, Width, Height, true);
    }

    /// <summary>YUY2 to YV12b: the chroma of each pair of rows is averaged.</summary>
    internal static unsafe void IppYUY2toYV12b(byte* pYV12b, byte* pYUY2, int Width, int Height)
    {
        int nChromaWidth = (Width + 1) / 2, nChromaHeight = (Height + 1) / 2;
        byte* pU = pYV12b + (long)Width * Height;
        byte* pV = pU + (long)nChromaWidth * nChromaHeight;
        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < Width; x++)
                pYV12b[(long)y * Width + x] = pYUY2[((long)y * Width + x) * 2];
        }
        for (int cy = 0; cy < nChromaHeight; cy++)
        {
            byte* pRow0 = pYUY2 + (long)cy * 2 * Width * 2;
            byte* pRow1 = cy * 2 + 1 < Height ? pRow0 + (long)Width * 2 : pRow0;
            for (int cx = 0; cx < Width / 2; cx++)
            {
                pU[(long)cy * nChromaWidth + cx] = (byte)((pRow0[cx * 4 + 1] + pRow1[cx * 4 + 1] + 1) / 2);
                pV[(long)cy * nChromaWidth + cx] = (byte)((pRow0[cx * 4 + 3] + pRow1[cx * 4 + 3] + 1) / 2);
            }
        }
    }

    /// <summary>YV16 to YV12: each pair of chroma rows is averaged into one.</summary>
    internal static unsafe void ippYV16toYV12(byte* pYV12, byte* pYV16, int nWidth, int nHeight)
    {
        int nChromaWidth = (nWidth + 1) / 2, nChromaHeight = (nHeight + 1) / 2;
        long nLuma = (long)nWidth * nHeight;
        memmove(pYV12, pYV16, (ulong)nLuma);
        for (int nPlane = 0; nPlane < 2; nPlane++)
        {
            byte* pIn = pYV16 + nLuma + (long)nPlane * nChromaWidth * nHeight;
            byte* pOut = pYV12 + nLuma + (long)nPlane * nChromaWidth * nChromaHeight;
            for (int cy = 0; cy < nChromaHeight; cy++)
            {
                byte* pRow0 = pIn + (long)cy * 2 * nChromaWidth;
                byte* pRow1 = cy * 2 + 1 < nHeight ? pRow0 + nChromaWidth : pRow0;
                for (int cx = 0; cx < nChromaWidth; cx++)
                    pOut[(long)cy * nChromaWidth + cx] = (byte)((pRow0[cx] + pRow1[cx] + 1) / 2);
            }
        }
    }

    /// <summary>Turns a YV12 frame upside down in place.</summary>
    internal static unsafe void ippFlipYV12(byte* pYV12, int nWidth, int nHeight)
    {
        int nChromaWidth = (nWidth + 1) / 2, nChromaHeight = (nHeight + 1) / 2;
        byte* pPlane = pYV12;
        for (int nPlane = 0; nPlane < 3; nPlane++)
        {
            int nRowBytes = nPlane == 0 ? nWidth : nChromaWidth, nRows = nPlane == 0 ? nHeight : nChromaHeight;
            for (int y = 0; y < nRows / 2; y++)
            {
                byte* pTop = pPlane + (long)y * nRowBytes, pBottom = pPlane + (long)(nRows - 1 - y) * nRowBytes;
                for (int x = 0; x < nRowBytes; x++)
                {
                    byte n = pTop[x];
                    pTop[x] = pBottom[x];
                    pBottom[x] = n;
                }
            }
            pPlane += (long)nRowBytes * nRows;
        }
    }

    /// <summary>Writes the YV12 frame of pIn upside down into pOut.</summary>
    internal static unsafe void ippFlipYV12(byte* pOut, byte* pIn, int Width, int Height)
    {
        int nChromaWidth = (Width + 1) / 2, nChromaHeight = (Height + 1) / 2;
        long nLuma = (long)Width * Height, nChroma = (long)nChromaWidth * nChromaHeight;
        CopyPlane(pOut, pIn, Width, Height, true);
        CopyPlane(pOut + nLuma, pIn + nLuma, nChromaWidth, nChromaHeight, true);
        CopyPlane(pOut + nLuma + nChroma, pIn + nLuma + nChroma, nChromaWidth, nChromaHeight, true);
    }

    /// <summary>Swaps the first and third byte of each pixel from pSrc into pDst.</summary>
    internal static unsafe void ippRgb24ToBgr24(byte* pDst, byte* pSrc, int Width, int Height)
    {
        long nPixels = (long)Width * Height;
        for (long i = 0; i < nPixels; i++)
        {
            byte n = pSrc[i * 3];
            pDst[i * 3 + 1] = pSrc[i * 3 + 1];
            pDst[i * 3] = pSrc[i * 3 + 2];
            pDst[i * 3 + 2] = n;
        }
    }

    /// <summary>In-place form: swaps red and blue in pImg.</summary>
    internal static unsafe void ippBgr24ToRgb24(byte* pImg, int Width, int Height)
    {
        ippRgb24ToBgr24(pImg, pImg, Width, Height);
    }

    /// <summary>
    /// Resizes RGB24 by the factors; the output is round(Width * xFactor) x round(Height * yFactor).
    /// </summary>
    internal static unsafe void ippResizeRgb24(byte* pOut, byte* pIn, int Width, int Height, double xFactor, double yFactor)
    {
        ResizePlane(pOut, (int)(Width * xFactor + 0.5), (int)(Height * yFactor + 0.5), pIn, Width, Height, 3);
    }

    /// <summary>
    /// YV12 resizes: the planes keep their order, so one routine serves YV12 and YV12b, and the
    /// GS and HQ variants use the same sampling.
    /// </summary>
    internal static unsafe void ippResizeYV12(byte* pOut, byte* pIn, int Width, int Height, double xFactor, double yFactor)
    {
        ResizePlanar420(pOut, pIn, Width, Height, xFactor, yFactor);
    }

    internal static unsafe void ippResizeYV12b(byte* pOut, byte* pIn, int Width, int Height, double xFactor, double yFactor)
    {
        ResizePlanar420(pOut, pIn, Width, Height, xFactor, yFactor);
    }

    internal static unsafe void ippResizeYV12GS(byte* pOut, byte* pIn, int Width, int Height, double xFactor, double yFactor)
    {
        ResizePlanar420(pOut, pIn, Width, Height, xFactor, yFactor);
    }

    internal static unsafe void ippResizeYV12HQ(byte* pOut, byte* pIn, int Width, int Height, double xFactor, double yFactor)
    {
        ResizePlanar420(pOut, pIn, Width, Height, xFactor, yFactor);
    }

    internal static unsafe void YUY2toRgb32Conversion(byte* pYUY2, int Width, int Height, uint* pRgb, int* pTable)
    {
        Packed422ToRgb(pYUY2, false, (byte*)pRgb, PIXEL_RGB32, Width, Height);
    }

    internal static unsafe void YUY2toRgb24Conversion(byte* pYUY2, int Width, int Height, byte* pRgb, int* pTable)
    {
        Packed422ToRgb(pYUY2, false, pRgb, PIXEL_RGB24, Width, Height);
    }

    internal static unsafe void YUY2toRgb16Conversion(byte* pYUY2, int Width, int Height, byte* pRgb, int* pTable)
    {
        Packed422ToRgb(pYUY2, false, pRgb, PIXEL_RGB16, Width, Height);
    }

    internal static unsafe void UYVYtoRgb32Conversion(byte* pUYVY, int Width, int Height, uint* pRgb, int* pTable)
    {
        Packed422ToRgb(pUYVY, true, (byte*)pRgb, PIXEL_RGB32, Width, Height);
    }

    internal static unsafe void UYVYtoRgb24Conversion(byte* pUYVY, int Width, int Height, byte* pRgb, int* pTable)
    {
        Packed422ToRgb(pUYVY, true, pRgb, PIXEL_RGB24, Width, Height);
    }

    internal static unsafe void UYVYtoRgb16Conversion(byte* pUYVY, int Width, int Height, byte* pRgb, int* pTable)
    {
        Packed422ToRgb(pUYVY, true, pRgb, PIXEL_RGB16, Width, Height);
    }

    internal static unsafe void Rgb24toYUY2Conversion(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
    {
        RgbToPacked422(pRgb, PIXEL_RGB24, pYUY2, false, Width, Height);
    }

    internal static unsafe void Rgb32toYUY2Conversion(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
    {
        RgbToPacked422(pRgb, PIXEL_RGB32, pYUY2, false, Width, Height);
    }

    internal static unsafe void Rgb16toYUY2Conversion(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
    {
        RgbToPacked422(pRgb, PIXEL_RGB16, pYUY2, false, Width, Height);
    }

    internal static unsafe void Rgb24toUYVYConversion(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
    {
        RgbToPacked422(pRgb, PIXEL_RGB24, pUYVY, true, Width, Height);
    }

    internal static unsafe void Rgb32toUYVYConversion(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
    {
        RgbToPacked422(pRgb, PIXEL_RGB32, pUYVY, true, Width, Height);
    }

    internal static unsafe void Rgb16toUYVYConversion(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
    {
        RgbToPacked422(pRgb, PIXEL_RGB16, pUYVY, true, Width, Height);
    }

    /// <summary>Keeps every other row: Width x Height RGB24 in, Width x Height/2 out.</summary>
    internal static unsafe void Rgb24Downsample12(byte* pIn, byte* pOut, int Width, int Height)
    {
        for (int y = 0; y < Height / 2; y++)
        {
            memmove(pOut + (long)y * Width * 3, pIn + (long)y * 2 * Width * 3, (ulong)Width * 3);
        }
    }

    /// <summary>Paints row y of an RGB24 frame; rows outside the frame are ignored.</summary>
    internal static unsafe void DrawHorizontalLineRGB24(byte* pFrame, int nWidth, int nHeight, int y, byte r, byte g, byte b)
    {
        if (y < 0 || y >= nHeight)
            return;
        for (int x = 0; x < nWidth; x++)
            WriteRgb(pFrame + ((long)y * nWidth + x) * 3, PIXEL_RGB24, r, g, b);
    }

    /// <summary>Paints column x of an RGB24 frame; columns outside the frame are ignored.</summary>
    internal static unsafe void DrawVerticalLineRGB24(byte* pFrame, int nWidth, int nHeight, int x, byte r, byte g, byte b)
    {
        if (x < 0 || x >= nWidth)
            return;
        for (int y = 0; y < nHeight; y++)
            WriteRgb(pFrame + ((long)y * nWidth + x) * 3, PIXEL_RGB24, r, g, b);
    }
}
