/*
 * 2d_code.c - stand-in for the vendor's 2D-code DLL "2d_Code_Dll.dll" that MeldaVan's
 * DllWrapper imports (Encode_QrCode, Encode_Pdf417, Encode_DataMatrix, Encode_MaxiCode,
 * Free_2dCode). The encoding itself is done by libzint (Debian libzint-dev, zint 2.11).
 *
 * Returns the 16-bit cell/run arrays that BarcodeAPI.cs reads back with Marshal.Copy.
 * Every returned buffer is malloc'ed here and released by Free_2dCode. Built by the Makefile
 * beside it into $(OUT)/lib2d_Code_Dll.so, which Mono finds beside LayoutDesigner2.exe.
 */
#include <stdlib.h>
#include <string.h>
#include <zint.h>

#define EXPORT __attribute__((visibility("default")))

/* Same test as zint's internal module_is_set() macro. */
static int dark(const struct zint_symbol *s, int row, int col)
{
    return (s->encoded_data[row][col >> 3] >> (col & 7)) & 1;
}

/* Module rows to emit for symbol row r: zint leaves row_height[] at 0 and spreads
   symbol->height (3 per row for PDF417, 2 for MicroPDF417) over such rows. */
static int row_reps(const struct zint_symbol *s, int r)
{
    float h = s->row_height[r] > 0.0f ? s->row_height[r] : s->height / s->rows;
    int k = (int) (h + 0.5f);
    return k < 1 ? 1 : k;
}

/* Encode raw bytes (DATA_MODE: bytes pass through unchanged). NULL on error. */
static struct zint_symbol *encode(int symbology, int opt1, int opt2, int opt3,
                                  const unsigned char *data, int length)
{
    struct zint_symbol *s;
    if (data == NULL || length <= 0)
        return NULL;
    s = ZBarcode_Create();
    if (s == NULL)
        return NULL;
    s->symbology = symbology;
    s->input_mode = DATA_MODE;
    s->option_1 = opt1;
    s->option_2 = opt2;
    s->option_3 = opt3;
    if (ZBarcode_Encode(s, data, length) >= ZINT_ERROR) { /* warnings (< 5) are fine */
        ZBarcode_Delete(s);
        return NULL;
    }
    return s;
}

/* QR: [0] = side, then side*side cells row by row, 1 = dark, 0 = light.
   *ArrayNums = number of shorts (side*side + 1). */
EXPORT short *Encode_QrCode(int symbolType, int symbolSize, int eccLevel,
                            int industrialStandard, int appIndicator0, int appIndicator1,
                            int maskNo, int encodeMode, int append, int appendBlocks,
                            const unsigned char *data, int length, int *arrayNums)
{
    int micro = (symbolType == 2);
    int opt1 = -1, opt2 = 0, opt3 = 0, side, r, c;
    struct zint_symbol *s;
    short *buf;

    if (arrayNums) *arrayNums = 0;
    if (eccLevel >= 1)            /* 1=L 2=M 3=Q 4=H, higher values clamp; 0 = automatic */
        opt1 = eccLevel > (micro ? 3 : 4) ? (micro ? 3 : 4) : eccLevel;
    if (symbolSize >= 1 && symbolSize <= (micro ? 4 : 40))
        opt2 = symbolSize;        /* QR version 1-40, Micro QR M1-M4; 0 = automatic */
    if (maskNo >= 0 && maskNo <= (micro ? 3 : 7))
        opt3 = (maskNo + 1) << 8; /* zint: user mask is pattern + 1 in bits 8-11 */

    s = encode(micro ? BARCODE_MICROQR : BARCODE_QRCODE, opt1, opt2, opt3, data, length);
    if (s == NULL)
        return NULL;
    side = s->width;
    buf = (short *) calloc((size_t) side * side + 1, sizeof(short));
    if (buf) {
        buf[0] = (short) side;
        for (r = 0; r < side; r++)
            for (c = 0; c < side; c++)
                buf[1 + r * side + c] = (short) dark(s, r, c);
        if (arrayNums) *arrayNums = side * side + 1;
    }
    ZBarcode_Delete(s);
    return buf;
}

/* PDF417 / MicroPDF417: 2 leading shorts ([0] = runs per row, [1] = rows, not read
   by BarcodeAPI), then *SizeY rows of *SizeX run lengths in modules, alternating
   bar/space and starting with a bar. Shorter rows are padded with zero runs.
   Each symbol row is repeated as many times as zint's row height (3 for PDF417,
   2 for MicroPDF417, the standards' minima), so one output row is one module high. */
EXPORT short *Encode_Pdf417(int symbology, int symbolType, int encodeMode, int eccLevel,
                            int eccPercent, int symbolSizeX, int symbolSizeY, float aspectRatio,
                            int industrialStandard, int append, int appendBlocks,
                            const unsigned char *addressee, int checksum,
                            const unsigned char *fileId, const unsigned char *fileName,
                            int fileSize, int segmentCount, const unsigned char *sender,
                            int timeStamp, const unsigned char *data, int length,
                            int *sizeX, int *sizeY)
{
    int micro = (symbology == 1 || symbology == 2); /* BarcodeAPI: 0 = PDF417, 1 = Micro */
    int opt1 = -1, opt2 = 0, opt3 = 0;
    int r, c, k, maxRuns = 0, outRows = 0, row = 0;
    struct zint_symbol *s;
    short *buf;

    if (sizeX) *sizeX = 0;
    if (sizeY) *sizeY = 0;
    if (!micro && eccLevel >= 0 && eccLevel <= 8)
        opt1 = eccLevel;          /* -1 = automatic */
    if (symbolSizeX >= 1 && symbolSizeX <= (micro ? 4 : 30))
        opt2 = symbolSizeX;       /* data columns; 0 = automatic */
    if (!micro && symbolSizeY >= 3 && symbolSizeY <= 90)
        opt3 = symbolSizeY;       /* rows; 0 = automatic */

    s = encode(micro ? BARCODE_MICROPDF417 : BARCODE_PDF417, opt1, opt2, opt3, data, length);
    if (s == NULL)
        return NULL;

    for (r = 0; r < s->rows; r++) {              /* count runs per row */
        int runs = dark(s, r, 0) ? 1 : 2;          /* leading 0-width bar if row starts light */
        for (c = 1; c < s->width; c++)
            if (dark(s, r, c) != dark(s, r, c - 1))
                runs++;
        if (runs > maxRuns) maxRuns = runs;
        outRows += row_reps(s, r);
    }
    buf = (short *) calloc((size_t) maxRuns * outRows + 2, sizeof(short));
    if (buf == NULL) {
        ZBarcode_Delete(s);
        return NULL;
    }
    buf[0] = (short) maxRuns;
    buf[1] = (short) outRows;
    for (r = 0; r < s->rows; r++) {
        short *line = buf + 2 + (size_t) row * maxRuns;
        int n = 0, rep;
        if (!dark(s, r, 0))
            n = 1;                                /* line[0] stays 0: empty bar */
        line[n] = 1;
        for (c = 1; c < s->width; c++) {
            if (dark(s, r, c) != dark(s, r, c - 1))
                n++;
            line[n]++;
        }
        k = row_reps(s, r);
        for (rep = 1; rep < k; rep++)
            memcpy(line + (size_t) rep * maxRuns, line, sizeof(short) * maxRuns);
        row += k;
    }
    if (sizeX) *sizeX = maxRuns;
    if (sizeY) *sizeY = outRows;
    ZBarcode_Delete(s);
    return buf;
}

/* zint's Data Matrix size index (option_2) for a square of the given side. */
static int dm_square_index(int side)
{
    static const short sides[24] = { 10, 12, 14, 16, 18, 20, 22, 24, 26, 32, 36, 40,
                                     44, 48, 52, 64, 72, 80, 88, 96, 104, 120, 132, 144 };
    int i;
    for (i = 0; i < 24; i++)
        if (sides[i] == side)
            return i + 1;
    return 0;
}

/* Data Matrix: *SizeX (columns) * *SizeY (rows) cells row by row, 1 = dark.
   BarcodeAPI passes its symbol size in the third parameter. */
EXPORT short *Encode_DataMatrix(int symbolType, int symbolSizeX, int symbolSizeY,
                                int encodeMode, int append, int appendBlocks,
                                unsigned short fileId, const unsigned char *data, int length,
                                int *sizeX, int *sizeY)
{
    int size = symbolSizeY > 0 ? symbolSizeY : symbolSizeX;
    int opt2 = 0, r, c;
    struct zint_symbol *s;
    short *buf;

    if (sizeX) *sizeX = 0;
    if (sizeY) *sizeY = 0;
    if (size >= 1 && size <= 30)
        opt2 = size;                   /* ISO size number: 1-24 squares, 25-30 rectangles */
    else if (size > 30)
        opt2 = dm_square_index(size);  /* a square's side (32..144), else automatic */

    s = encode(BARCODE_DATAMATRIX, -1, opt2, DM_SQUARE, data, length);
    if (s == NULL)
        return NULL;
    buf = (short *) calloc((size_t) s->width * s->rows, sizeof(short));
    if (buf) {
        for (r = 0; r < s->rows; r++)
            for (c = 0; c < s->width; c++)
                buf[r * s->width + c] = (short) dark(s, r, c);
        if (sizeX) *sizeX = s->width;
        if (sizeY) *sizeY = s->rows;
    }
    ZBarcode_Delete(s);
    return buf;
}

/* MaxiCode: 1948 shorts. Row y (0..32) starts at index 59*(y/2) + 30*(y%2) and has
   30 modules on even rows, 29 on odd rows (zint's column 29 of odd rows is never
   used); 1 = dark, 0 = light. Indexes 974..1947 are padding (0). BarcodeAPI passes
   empty service class / country / postal code, so this is always zint mode 4. */
EXPORT short *Encode_MaxiCode(int symbolType, const unsigned char *serviceClass,
                              const unsigned char *countryCode, const unsigned char *postalCode,
                              int append, int appendBlocks, const unsigned char *data, int length)
{
    struct zint_symbol *s = encode(BARCODE_MAXICODE, -1, 0, 0, data, length);
    short *buf;
    int r, c, idx = 0;

    if (s == NULL)
        return NULL;
    buf = (short *) calloc(1948, sizeof(short));
    if (buf) {
        for (r = 0; r < 33; r++)
            for (c = 0; c < 30 - (r & 1); c++)
                buf[idx++] = (short) dark(s, r, c);
    }
    ZBarcode_Delete(s);
    return buf;
}

EXPORT void Free_2dCode(void *p)
{
    free(p);
}
