/*
 * Renders barcodes into System.Drawing bitmaps. Linear symbologies are encoded by the
 * BarcodeDataJan, BarcodeDataCD39, BarcodeDataNW7, BarcodeDataCD93, BarcodeDataCD128 and
 * BarcodeDataITF classes into a packed bit pattern. Two-dimensional codes come from native
 * encoders reached through DllWrapper, whose returned short arrays are copied and then freed
 * before drawing. The setters validate size and HRI options and store them in instance fields,
 * which the Draw calls read, so options must be set before drawing. The 1D path stores the
 * human-readable text in hri_string and passes the bit pattern to DrawBarcode1D, which sizes the
 * bitmap from the HRI setting, draws one pixel column per bit and places the text from fixed
 * position tables (JAN8, JAN13, UPC-E, UPC-A) or spreads it evenly across the width. Each public
 * Draw method returns null when validation or encoding fails.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MeldaVan
{
	/// <summary>
	/// Options live in mutable instance fields, and DrawBarcode1D reads the hri_string that the
	/// calling public Draw method just wrote. Two Draw calls running at once on one instance would
	/// therefore replace each other's text.
	/// </summary>
	public class BarcodeAPI
	{
		/// <summary>
		/// Bar width step from 1 to 4. It is passed to each 1D encoder and also selects the HRI
		/// position table and the font height in DrawBarcode1D.
		/// </summary>
		private int BarcodeWidth = 1;
		/// <summary>
		/// Bar height in pixels before HRI bands are added. The bitmap gains 28 px for each text
		/// row.
		/// </summary>
		private int BarcodeHeight = 162;
		/// <summary>
		/// Pixels per module for PDF417, QR, MicroQR and DataMatrix. MaxiCode uses its own fixed 7
		/// px.
		/// </summary>
		private int CellSize = 1;
		/// <summary>
		/// Shared by SetSymbolSize and SetSymbolSizeDataMatrix, so the last successful call of
		/// either sets the size used by both QR and DataMatrix drawing. The default is 0.
		/// </summary>
		private int SymbolSize;
		/// <summary>
		/// 0 means no text, 1 above the bars, 2 below and 3 both. DrawBarcode1D tests it as two
		/// flags: 1 or 3 for the top row, 2 or 3 for the bottom row.
		/// </summary>
		private int HriSetting;
		/// <summary>
		/// Each 1D Draw method writes this text right before calling DrawBarcode1D, which trims
		/// trailing NUL characters from it.
		/// </summary>
		private string hri_string = "";

		/// <summary>
		/// Per-character HRI positions, one table per symbology and bar width, passed to
		/// FontData.DrawString as its first coordinate. JAN8 tables hold 8 ascending entries in two
		/// groups of four, each group inside one of the two white strips DrawBarcode1D clears for
		/// bottom text.
		/// </summary>
		private static int[] jan8_width1_pos = new int[] { 24, 38, 52, 66, 92, 106, 120, 134 };
		private static int[] jan8_width2_pos = new int[] { 36, 57, 78, 99, 136, 157, 178, 199 };
		private static int[] jan8_width3_pos = new int[] { 50, 78, 106, 134, 184, 212, 240, 268 };
		private static int[] jan8_width4_pos = new int[] { 64, 99, 134, 169, 233, 268, 303, 338 };
		/// <summary>
		/// In every JAN13 table the first entry stands alone, left of the first group of six, so
		/// that digit is drawn outside the cleared strips.
		/// </summary>
		private static int[] jan13_width1_pos = new int[] { 6, 32, 46, 60, 74, 88, 102, 128, 142, 156, 170, 184, 198 };
		private static int[] jan13_width2_pos = new int[] { 13, 48, 69, 90, 111, 132, 153, 191, 212, 233, 254, 275, 296, 317 };
		private static int[] jan13_width3_pos = new int[] { 20, 66, 94, 122, 150, 178, 206, 256, 284, 312, 340, 368, 396, 424 };
		private static int[] jan13_width4_pos = new int[] { 27, 82, 117, 152, 187, 222, 257, 322, 357, 392, 427, 462, 497, 532 };
		/// <summary>
		/// In the UPC-E tables the first and last entries lie outside the single cleared strip, and
		/// the six between them fall inside it.
		/// </summary>
		private static int[] upce_width1_pos = new int[] { 4, 25, 39, 53, 67, 81, 95, 120 };
		private static int[] upce_width2_pos = new int[] { 4, 36, 57, 78, 99, 120, 141, 180 };
		private static int[] upce_width3_pos = new int[] { 14, 50, 78, 106, 134, 162, 190, 238 };
		private static int[] upce_width4_pos = new int[] { 20, 64, 99, 134, 169, 204, 239, 300 };
		/// <summary>
		/// In the UPC-A tables the first and last entries sit outside the two cleared strips, and
		/// the other ten split five and five between them.
		/// </summary>
		private static int[] upca_width1_pos = new int[] { 7, 47, 61, 75, 89, 103, 127, 141, 155, 169, 183, 218 };
		private static int[] upca_width2_pos = new int[] { 14, 70, 91, 112, 133, 154, 191, 212, 233, 254, 275, 326 };
		private static int[] upca_width3_pos = new int[] { 21, 94, 122, 150, 178, 206, 258, 286, 314, 342, 370, 433 };
		private static int[] upca_width4_pos = new int[] { 28, 119, 154, 189, 224, 259, 320, 355, 390, 425, 460, 542 };

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BarcodeAPI()
		{
		}

		/// <summary>
		/// ２次元コードのセルサイズ設定
		/// </summary>
		/// <param name="size">セルのサイズ（ピクセル）１～８まで</param>
		/// <returns>true:成功 false:失敗（条件外の値）</returns>
		public bool SetCellSize(int size)
		{
			// The value is stored only on success. A rejected size leaves the earlier setting,
			// which is initially 1.
			if (size < 1 || size > 8) {
				return false;
			}
			CellSize = size;
			return true;
		}

		/// <summary>
		/// ２次元コードのシンボルサイズ設定
		/// </summary>
		/// <param name="size">QRコードの場合:0(自動)、1～40(ISO規格第1-9、M2-M4)のバージョン番号指定
		///		Micro.QRコードの場合:0(自動)、M1～M4</param>
		/// <returns>true:成功 false:失敗（条件外の値）</returns>
		public bool SetSymbolSize(int size)
		{
			// Accepts 0 to 40 for both QR and MicroQR. When drawing MicroQR, DrawQrCode_Sub later
			// treats any value above 4 as 0.
			if (size < 0 || size > 40) {
				return false;
			}
			SymbolSize = size;
			return true;
		}
		/// <summary>
		/// ２次元コードのシンボルサイズ設定
		/// </summary>
		/// <param name="size">DataMatrixの場合:0(自動)、1～144(ISO規格第1-30()</param>
		/// <returns>true:成功 false:失敗（条件外の値）</returns>
		public bool SetSymbolSizeDataMatrix(int size)
		{
			// Writes the same SymbolSize field as SetSymbolSize. DrawDataMatrix passes the value
			// to the encoder unchanged, while a value above 40 makes QR drawing fall back to 0.
			if (size < 0 || size > 144) {
				return false;
			}
			SymbolSize = size;
			return true;
		}

		/// <summary>
		/// 各１次元バーコードのバー幅を4段階の幅に設定
		/// </summary>
		/// <param name="width">1～4まで指定可能</param>
		/// <returns>true:設定完了 false:エラー</returns>
		public bool SetBarcodeWidth(int width)
		{
			// A rejected width keeps the previous value, initially 1. Values 1 to 4 are the cases
			// the HRI position tables provide for.
			if (width < 1 || width > 4) {
				return false;
			}
			BarcodeWidth = width;
			return true;
		}

		/// <summary>
		/// 各１次元バーコードのバーの高さ設定（RSSを除く）
		/// </summary>
		/// <param name="height">１～２５５　単位：ピクセル</param>
		/// <returns></returns>
		public bool SetBarcodeHeight(int height)
		{
			// A rejected height keeps the previous value, initially 162.
			if (height < 1 || height > 255) {
				return false;
			}
			BarcodeHeight = height;
			return true;
		}

		/// <summary>
		/// HRIの表示単位登録　（本バージョンからの新規設定項目です）
		/// </summary>
		/// <param name="setting">０:表示しない　１：バー上部（モジュール間文字間可変）　２：下部（モジュール間文字間可変）
		///　３：上下両方（モジュール間文字間可変）メッシュに合わない場合は等間隔配置になる</param>
		/// <returns></returns>
		public bool SetHriSetting(int setting)
		{
			// A rejected value keeps the previous setting, initially 0, which draws no text.
			if (setting < 0 || setting > 3) {
				return false;
			}
			HriSetting = setting;
			return true;
		}

		/// <summary>
		/// ビットマップデータを作成
		/// </summary>
		/// <param name="barcode_type">バーコードの種類</param>
		/// <param name="loc">バーコードデータ幅</param>
		/// <param name="wk_data">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		private System.Drawing.Bitmap DrawBarcode1D(int barcode_type, int loc, byte[] wk_data)
		{
			//文字数格納ポインタ
			int insert;
			//HRI文字高さ
			int hri_chr_height = 24;
			//HRI開始座標
			int hri_txt_y = 0;
			//バーの上部Y座標
			int bar_start_y = BarcodeHeight;
			//バーの下部Y座標
			int bar_end_y = BarcodeHeight;
			//全データ領域合計値（バイト単位）
			int area_total;
			//ビットマップオブジェクト
			System.Drawing.Bitmap bmp;
			//グラフィックセット
			System.Drawing.Graphics graph;
            //下部の配置HRI用座標y
            int bottomY = 0;
            //下部の配置HRI用座標X
            int bottomX = 0;

			area_total = loc / 8;
			if (loc % 8 != 0) {
                area_total++;
            }
			// Width 1 uses 16 px characters instead of 24. The default layout also uses half this
			// height as the width of one character.
			if (BarcodeWidth == 1) {
                hri_chr_height = 16;
            }
			//バーのサイズをHRI表示位置に応じて調整する
			if (HriSetting == 1 || HriSetting == 3) {
                // バーtop 上配置時バーエンド
				hri_txt_y += 28;	
				// Together with the line above, top text adds a 28 px band. hri_txt_y (0 or 28)
				// becomes the bar top and is passed as such to DrawBarcode1D_sub, and both
				// bar_start_y and bar_end_y shift down.
				bar_start_y += 28;	
				bar_end_y += 28;	
			}
			// Bottom text always enlarges the bitmap by 28 px, since bar_end_y is its height.
			// After both blocks, bar_start_y is the bar bottom. Example, height 162 and setting 3:
			// hri_txt_y is 28 and bar_end_y is 218. bar_start_y is 218 for the four JAN/UPC
			// layouts and 190 for the others.
			if (HriSetting == 2 || HriSetting == 3) {
                //下配置バーエンド
				bar_end_y += 28;
				// In the four JAN/UPC layouts the bars run down to the bitmap bottom, and the
				// digits are drawn over white strips cleared inside the bars. Other types stop the
				// bars 28 px higher and write the text beneath them. Setting 2, height 162: JAN
				// bars run from 0 to 190 and Code39 bars from 0 to 162, in a bitmap 190 tall in
				// both cases.
				if (barcode_type == 0 || barcode_type == 1 || barcode_type == 2 || barcode_type == 3) {
                    //下配置時バーエンド※４Ｊ、ＥＡＮ系統のみ
					bar_start_y += 28;
				}
			}
			// Bitmap width equals loc, one pixel per pattern bit, so a 67-bit pattern yields a 67
			// px wide image.
			bmp = new Bitmap(loc, bar_end_y);
			// The order below matters. The white fill comes first. Next, trailing NUL characters
			// are trimmed from hri_string so Length counts only text. Then the bars are drawn, and
			// last the white strips and HRI text, which overwrite parts of the bars.
			graph = Graphics.FromImage(bmp);
			//バーコード背景描画
            graph.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);
			//バーコード情報を右クリップ
			hri_string = hri_string.TrimEnd('\0');
			//バーコード描画
            DrawBarcode1D_sub(graph, loc, wk_data, hri_txt_y, bar_start_y);

			// barcode_type is the layout code from the Draw methods: 0 JAN8, 1 JAN13, 2 UPC-E, 3
			// UPC-A. Any other value takes the evenly spaced default. It differs from the type
			// number passed to BarcodeDataJan.barcode_jan.
			switch (barcode_type) {
                case 0:
			        //JAN8
			        if (HriSetting == 1 || HriSetting == 3) {
                        //hri
				        for (insert = 0; insert < 8; insert++) {
                            //流し込み情報を特定してHRI体を抽出
					        if (BarcodeWidth == 1) {
						        // From here on hri_txt_y holds a table position rather than the
						        // bar top. For example, width 2 puts the fifth digit at 136.
						        hri_txt_y = jan8_width1_pos[insert];
					        } else if (BarcodeWidth == 2) {
						        hri_txt_y = jan8_width2_pos[insert];
					        } else if (BarcodeWidth == 3) {
						        hri_txt_y = jan8_width3_pos[insert];
					        } else {
						        hri_txt_y = jan8_width4_pos[insert];
					        }
					        // Substring needs hri_string to hold at least 8 characters after
					        // trimming, or it throws ArgumentOutOfRangeException. The JAN13 loops
					        // need 13 characters and the UPC-A loops 12.
					        string hri = hri_string.Substring(insert, 1);
					        //HRI文字描画・リサイズなし
                            FontData.DrawString(graph, hri_txt_y, 0, hri_chr_height, 1, 1, hri, false, false, false);
				        }
			        }
			        // For bottom JAN8 text, two white strips are painted across the bars, then the
			        // digits are drawn at bar_start_y - 28. bottomY is passed as each strip's left
			        // edge and bottomX as its width. The bars outside the strips keep their full
			        // length.
			        if (HriSetting == 2 || HriSetting == 3) {
				        //下配置
				        //背景塗りつぶし
				        if (BarcodeWidth == 1) {
                            //左
                            bottomY = 24;
                            bottomX = 54;
                            // Width 1 strips start 20 px above the bar bottom rather than 28, so
                            // their 28 px height reaches 8 px past bar_start_y. Example, setting
                            // 2, height 162: the strips cover x 24 to 78 and 88 to 142 from y 170
                            // downward.
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 20, bottomX, 28);
                            //右
                            bottomY = 88;
                            bottomX = 54;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 20, bottomX, 28);
				        } else if (BarcodeWidth == 2) {
                            bottomY = 36;
                            bottomX = 81;
                            // Widths 2 to 4 clear a strip exactly 28 px high that ends at
                            // bar_start_y, where the 24 px characters are drawn.
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
                            bottomY = 132;
                            bottomX = 81;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        } else if (BarcodeWidth == 3) {
                            bottomY = 48;
                            bottomX = 110;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
                            bottomY = 176;
                            bottomX = 110;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        } else {
                            bottomY = 60;
                            bottomX = 136;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
                            bottomY = 220;
                            bottomX = 136;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        }
				        //hri
				        for (insert = 0; insert < 8; insert++) {
                            //流し込み情報を特定してHRI体を抽出
					        if (BarcodeWidth == 1) {
						        hri_txt_y = jan8_width1_pos[insert];
					        } else if (BarcodeWidth == 2) {
						        hri_txt_y = jan8_width2_pos[insert];
					        } else if (BarcodeWidth == 3) {
						        hri_txt_y = jan8_width3_pos[insert];
					        } else {
						        hri_txt_y = jan8_width4_pos[insert];
					        }
                            string hri = hri_string.Substring(insert, 1);
					        //HRI文字描画・リサイズなし
                            FontData.DrawString(graph, hri_txt_y, bar_start_y - 28, hri_chr_height, 1, 1, hri, false, false, false);
				        }
			        }
				        break;
                // JAN13 follows the JAN8 pattern with 13 characters and wider strips.
                case 1:
			        //JAN13
			        if (HriSetting == 1 || HriSetting == 3) {
				        //hri
				        for (insert = 0; insert < 13; insert++) {
					        if (BarcodeWidth == 1) {
						        hri_txt_y = jan13_width1_pos[insert];
					        } else if (BarcodeWidth == 2) {
						        hri_txt_y = jan13_width2_pos[insert];
					        } else if (BarcodeWidth == 3) {
						        hri_txt_y = jan13_width3_pos[insert];
					        } else {
						        hri_txt_y = jan13_width4_pos[insert];
					        }
                            string hri = hri_string.Substring(insert, 1);
                            FontData.DrawString(graph, hri_txt_y, 0, hri_chr_height, 1, 1, hri, false, false, false);
				        }
			        }
			        if (HriSetting == 2 || HriSetting == 3) {
				        //下配置
				        //背景塗りつぶし
				        if (BarcodeWidth == 1) {
                            // Width 1 example: the strips cover x 32 to 115 and 124 to 207, again
                            // starting 20 px above the bar bottom.
                            bottomY = 32;
                            bottomX = 83;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 20, bottomX, 28);
                            bottomY = 124;
                            bottomX = 83;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 20, bottomX, 28);
				        } else if (BarcodeWidth == 2) {
					        bottomY = 45;
					        bottomX = 128;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
					        bottomY = 183;
					        bottomX = 128;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        } else if (BarcodeWidth == 3) {
					        bottomY = 60;
					        bottomX = 171;
					        graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
					        bottomY = 244;
					        bottomX = 171;
					        graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        } else {
					        bottomY = 75;
					        bottomX = 214;
					        graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
					        bottomY = 305;
					        bottomX = 214;
					        graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        }
				        //hri
				        for (insert = 0; insert < 13; insert++) {
					        if (BarcodeWidth == 1) {
                                hri_txt_y = jan13_width1_pos[insert];
					        } else if (BarcodeWidth == 2) {
                                hri_txt_y = jan13_width2_pos[insert];
					        } else if (BarcodeWidth == 3) {
                                hri_txt_y = jan13_width3_pos[insert];
					        } else {
                                hri_txt_y = jan13_width4_pos[insert];
					        }
                            string hri = hri_string.Substring(insert, 1);
					        //HRI文字描画・リサイズなし
                            FontData.DrawString(graph, hri_txt_y, bar_start_y - 28, hri_chr_height, 1, 1, hri, false, false, false);
				        }
			        }
			        break;
                // UPC-E clears one strip instead of two.
                case 2:
			        //UPCE
			        if (HriSetting == 1 || HriSetting == 3) {
                        //hri
				        for (insert = 0; insert < 8; insert++) {
					        if (BarcodeWidth == 1) {
                                hri_txt_y = upce_width1_pos[insert];
					        } else if (BarcodeWidth == 2) {
                                hri_txt_y = upce_width2_pos[insert];
					        } else if (BarcodeWidth == 3) {
                                hri_txt_y = upce_width3_pos[insert];
					        } else {
                                hri_txt_y = upce_width4_pos[insert];
					        }
                            string hri = hri_string.Substring(insert, 1);
                            FontData.DrawString(graph, hri_txt_y, 0, hri_chr_height, 1, 1, hri, false, false, false);
				        }
			        }
			        if (HriSetting == 2 || HriSetting == 3) {
				        //下配置
				        //背景塗りつぶし
				        if (BarcodeWidth == 1) {
					        // The width 1 strip covers x 22 to 108 and holds the six middle
					        // characters at 25 to 95.
					        bottomY = 22;
                            bottomX = 86;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 20, bottomX, 28);
				        } else if (BarcodeWidth == 2) {
					        bottomY = 33;
					        bottomX = 128;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        } else if (BarcodeWidth == 3) {
					        bottomY = 44;
					        bottomX = 171;
					        graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        } else {
					        bottomY = 55;
					        bottomX = 214;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        }
				        //hri
				        for (insert = 0; insert < 8; insert++) {
					        if (BarcodeWidth == 1) {
                                hri_txt_y = upce_width1_pos[insert];
					        } else if (BarcodeWidth == 2) {
                                hri_txt_y = upce_width2_pos[insert];
					        } else if (BarcodeWidth == 3) {
                                hri_txt_y = upce_width3_pos[insert];
					        } else {
                                hri_txt_y = upce_width4_pos[insert];
					        }
                            string hri = hri_string.Substring(insert, 1);
					        //HRI文字描画・リサイズなし
                            FontData.DrawString(graph, hri_txt_y, bar_start_y - 28, hri_chr_height, 1, 1, hri, false, false, false);
				        }
			        }
				        break;
                // UPC-A draws 12 characters and clears two strips.
                case 3:
			        //UPCA
			        if (HriSetting == 1 || HriSetting == 3) {
                        //hri
				        for (insert = 0; insert < 12; insert++) {
					        if (BarcodeWidth == 1) {
                                hri_txt_y = upca_width1_pos[insert];
					        } else if (BarcodeWidth == 2) {
                                hri_txt_y = upca_width2_pos[insert];
					        } else if (BarcodeWidth == 3) {
                                hri_txt_y = upca_width3_pos[insert];
					        } else {
                                hri_txt_y = upca_width4_pos[insert];
					        }
                            string hri = hri_string.Substring(insert, 1);
                            FontData.DrawString(graph, hri_txt_y, 0, hri_chr_height, 1, 1, hri, false, false, false);
				        }
			        }
			        if (HriSetting == 2 || HriSetting == 3) {
				        //下配置
				        //背景塗りつぶし
				        if (BarcodeWidth == 1) {
					        //左
					        bottomY = 44;
                            // Width 1 strips cover x 44 to 115 and 122 to 193, each holding five
                            // digits.
                            bottomX = 71;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 20, bottomX, 28);
					        //右
					        bottomY = 122;
                            bottomX = 71;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 20, bottomX, 28);
				        } else if (BarcodeWidth == 2) {
					        bottomY = 66;
					        bottomX = 107;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
					        bottomY = 183;
					        bottomX = 107;
                            graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        } else if (BarcodeWidth == 3) {
					        bottomY = 88;
					        bottomX = 143;
					        graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
					        bottomY = 244;
					        bottomX = 143;
					        graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        } else {
					        bottomY = 110;
					        bottomX = 179;
					        graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
					        bottomY = 305;
					        bottomX = 179;
					        graph.FillRectangle(Brushes.White, bottomY, bar_start_y - 28, bottomX, 28);
				        }
				        //hri
				        for (insert = 0; insert < 12; insert++) {
					        if (BarcodeWidth == 1) {
						        hri_txt_y = upca_width1_pos[insert];
					        } else if (BarcodeWidth == 2) {
						        hri_txt_y = upca_width2_pos[insert];
					        } else if (BarcodeWidth == 3) {
						        hri_txt_y = upca_width3_pos[insert];
					        } else {
						        hri_txt_y = upca_width4_pos[insert];
					        }
                            string hri = hri_string.Substring(insert, 1);
					        //HRI文字描画・リサイズなし
                            FontData.DrawString(graph, hri_txt_y, bar_start_y - 28, hri_chr_height, 1, 1, hri, false, false, false);
				        }
			        }
                        break;
                // Every other layout spreads hri_string across the full bitmap width, starting at
                // x 0.
                default:
			        //HRI（文字を全体幅に均等配置）
			        int hri_width_total = loc;
			        // hri_width is the total width of the characters, each half the font height
			        // wide. Example: loc 200, 10 characters and a 24 px font give hri_width 120
			        // and a gap of (200 - 120) / 9 = 8, so each character starts 20 px after the
			        // previous one.
			        int hri_width = hri_string.Length * (hri_chr_height / 2);
			        int hri_width_space = 0;
			        // With 0 to 2 characters the gap stays 0 and characters sit at half-height
			        // steps. If the text is wider than loc, the gap goes negative and characters
			        // step closer than their width.
			        if (hri_string.Length > 2) {
				        hri_width_space = (hri_width_total - hri_width) / (hri_string.Length - 1);
			        }
			        // The top row is drawn at vertical 0, inside the 28 px band above the bars.
			        if (HriSetting == 1 || HriSetting == 3) {
                        hri_txt_y = bottomX = 0;
				        for (insert = 0 ; insert < hri_string.Length ; insert++) {
					        //取得した文字列の始点が左端なのでその１文字配置
					        string hri = hri_string.Substring(insert, 1);
					        //HRI文字描画・リサイズなし
                            FontData.DrawString(graph, hri_txt_y, 0, hri_chr_height, 1, 1, hri, false, false, false);
					        //次の文字の始点
                            hri_txt_y += hri_width_space + hri_chr_height / 2;
				        }
			        }
			        // In this layout the bars end at bar_start_y, 28 px above the bitmap bottom,
			        // and the bottom text starts on that line.
			        if (HriSetting == 2 || HriSetting == 3) {
				        //下配置
                        bottomY = 0;
                        // The 16 px font used with width 1 is drawn at bar_start_y - 8, so its top
                        // lies 8 px inside the bar area.
                        if (hri_chr_height == 16) {
                            bottomY = 8;
                        }
                        // The bottom row restarts at x 0 and advances by the same step as the top
                        // row.
                        hri_txt_y = bottomX = 0;
				        for (insert = 0 ; insert < hri_string.Length ; insert++) {
					        //取得した文字列の始点が左端なのでその１文字配置
					        string hri = hri_string.Substring(insert, 1);
					        //HRI文字描画・リサイズなし
                            FontData.DrawString(graph, hri_txt_y, bar_start_y - bottomY, hri_chr_height, 1, 1, hri, false, false, false);
					        //次の文字の始点
					        hri_txt_y += hri_width_space + hri_chr_height / 2;
				        }
			        }
                    break;
			}
			// Only the Graphics is disposed; the bitmap is returned to the caller, which then owns
			// it.
			graph.Dispose();
			return bmp;
		}

		/// <summary>
		/// １次元バーコードデータ描画
		/// </summary>
		/// <param name="graph">ビットマップグラフィックオブジェクト</param>
		/// <param name="loc">バーコードデータ幅</param>
		/// <param name="wk_data">バーコードデータビットアレイ</param>
		/// <param name="bar_start_y">バーの上部Y座標</param>
		/// <param name="bar_end_y">バーの下部Y座標</param>
        private void DrawBarcode1D_sub(Graphics graph, int loc, byte[] wk_data, int bar_start_y, int bar_end_y)
        {
            //データ幅
            int data_byte_width;
            //描画位置として参照
            data_byte_width = loc / 8;
            // Rounds up to whole bytes. Example: loc 67 gives 9 bytes and 72 columns, and columns
            // 67 to 71 fall outside the loc-wide bitmap and are clipped.
            if (loc % 8 != 0) {
                //８で割り切れない場合、データエリアが不足
                data_byte_width++;
            }
            byte byte_dat;
            byte bit_chk;
            // Each bit becomes one 1 px vertical line between the two y values, which the caller
            // passes as the bar top (0 or 28) and the bar bottom. Zero bits are drawn white rather
            // than skipped.
            for (int byte_cnt = 0; byte_cnt < data_byte_width; byte_cnt++) {
                // wk_data must hold at least this many bytes. The Draw methods allocate 512, which
                // covers loc up to 4096.
                byte_dat = wk_data[byte_cnt];
                for (int bit_cnt = 0; bit_cnt < 8; bit_cnt++) {
                    // Bits are read most significant first. Byte 0xA0 at byte_cnt 0 draws black at
                    // columns 0 and 2 and white at the other six.
                    bit_chk = (byte)(0x80 >> bit_cnt);
                    if ((byte_dat & bit_chk) != 0) {
                        //バーの描画命令
                        graph.DrawLine(Pens.Black, byte_cnt * 8 + bit_cnt, bar_start_y, byte_cnt * 8 + bit_cnt, bar_end_y);
                    } else {
                        //スペースの描画命令
                        graph.DrawLine(Pens.White, byte_cnt * 8 + bit_cnt, bar_start_y, byte_cnt * 8 + bit_cnt, bar_end_y);
                    }
                }
            }
        }
		/// <summary>
		/// JAN8バーコードイメージの作成
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawJan8(string str)
		{
			//バーコードデータ
			byte[] wk_data = new byte[512];
			// The encoder sets loc to the pattern length in bits, which becomes the bitmap width.
			int loc = 0;

			//バーコードデータクリア
            for (int j = 0; j < wk_data.Length; j++) {
                // Every byte starts at 0, so any bit the encoder leaves unset is drawn as a white
                // space. The encoder call below passes JAN8 type 4, while DrawBarcode1D later
                // receives layout code 0. On failure the method returns null before hri_string is
                // changed.
                wk_data[j] = 0x00;
            }
			//バーコードパターン作成
			if (!BarcodeDataJan.barcode_jan(4, BarcodeWidth, str, ref wk_data, ref loc)) {
                //バーコード作成失敗
				return null;
			}
			//出力のためにHRIデータを取得
			//文字列終端対策
			hri_string = System.Text.Encoding.ASCII.GetString(BarcodeDataJan.info_barcode_data);
			//バーコードパターンを描画
			return DrawBarcode1D(0, loc, wk_data);
		}

		/// <summary>
		/// JAN13バーコードイメージの作成
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawJan13(string str)
		{
			//バーコードデータ
			byte[] wk_data = new byte[512];
			// Same flow as DrawJan8 with encoder type 3 and layout 1. The HRI text is read from
			// the static BarcodeDataJan.info_barcode_data after a successful encode.
			int loc = 0;

            // バーコードデータクリア
            for (int j = 0; j < wk_data.Length; j++) {
                wk_data[j] = 0x00;
            }
			// バーコードパターン作成
			if( !BarcodeDataJan.barcode_jan(3,BarcodeWidth,str,ref wk_data,ref loc) ) {
                return null;
            }
			//HRIデータを取得
			hri_string = System.Text.Encoding.ASCII.GetString(BarcodeDataJan.info_barcode_data);
			//バーコードパターンを描画
			return DrawBarcode1D(1, loc, wk_data);
		}

		/// <summary>
		/// UPC-Eバーコードイメージの作成
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawUpce(string str)
		{
			//バーコードデータ
			byte[] wk_data = new byte[512];
			// Encoder type 2 and layout 2; DrawBarcode1D reads 8 HRI characters.
			int loc = 0;

			//バーコードデータクリア
			for(int j = 0; j < wk_data.Length; j++){
				 wk_data[j] = 0x00;
			}
			//バーコードパターン作成
			if(!BarcodeDataJan.barcode_jan(2, BarcodeWidth, str, ref wk_data, ref loc)){
				return null;
			}
			//HRIデータを取得
			hri_string = System.Text.Encoding.ASCII.GetString(BarcodeDataJan.info_barcode_data);
			//バーコードパターンを描画
			return DrawBarcode1D(2, loc, wk_data);
		}

		/// <summary>
		/// UPC-Aバーコードイメージの作成
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawUpca(string str)
		{
			//バーコードデータ
			byte[] wk_data = new byte[512];
			// Encoder type 1 and layout 3; DrawBarcode1D reads 12 HRI characters.
			int loc = 0;

			//バーコードデータクリア
			for(int j = 0; j < wk_data.Length; j++){
				wk_data[j] = 0x00;
			}
			//バーコードパターン作成
			if(!BarcodeDataJan.barcode_jan(1,BarcodeWidth,str, ref wk_data, ref loc)){
				return null;
			}
			//HRIデータを取得
			hri_string = System.Text.Encoding.ASCII.GetString(BarcodeDataJan.info_barcode_data);
			//バーコードパターンを描画
			return this.DrawBarcode1D(3, loc, wk_data);
		}

		/// <summary>
		/// Code39バーコードイメージの作成
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawCode39(string str)
		{
			//バーコードデータ
			byte[] wk_data = new byte[512];
			// Code39, NW7, Code93 and ITF use the input string itself as HRI text, while Code128
			// reads BarcodeDataCD128.info_barcode_data instead. Their layout codes 4 to 8 all
			// reach the default, evenly spaced branch.
			int loc = 0;

			//バーコードデータクリア
			for(int j = 0; j < wk_data.Length; j++){
				wk_data[j] = 0x00;
			}
			//バーコードパターン作成
			if(!BarcodeDataCD39.barcode_cd39(this.BarcodeWidth,str, ref wk_data, ref loc)){
				return null;
			}
			//HRIデータを取得
			this.hri_string = str;
			//バーコードパターンを描画
			return this.DrawBarcode1D(4, loc, wk_data);
		}

		/// <summary>
		/// NW7（Codabar）バーコードイメージの作成
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawNw7(string str)
		{
			//バーコードデータ
			byte[] wk_data = new byte[512];		
			int loc = 0;
			//バーコードデータクリア
			for(int j = 0; j < wk_data.Length; j++){
				wk_data[j] = 0x00;
			}
			//バーコードパターン作成
			if(!BarcodeDataNW7.barcode_nw7(this.BarcodeWidth, str, ref wk_data, ref loc)){
				return null;
			}
			//HRIデータを取得
			this.hri_string = str;
			//バーコードパターンを描画
			return this.DrawBarcode1D(5, loc, wk_data);
		}
		
		/// <summary>
		/// Code93バーコードイメージの作成
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawCode93(string str)
		{
			//バーコードデータ
			byte[] wk_data = new byte[512];		
			int loc = 0;

			//バーコードデータクリア
			for(int j = 0; j < wk_data.Length; j++){
				wk_data[j] = 0x00;
			}
			//バーコードパターン作成
			if(!BarcodeDataCD93.barcode_cd93(this.BarcodeWidth, str, ref wk_data, ref loc)){
				return null;
			}
			//HRIデータを取得
			this.hri_string = str;
			//バーコードパターンを描画
			return this.DrawBarcode1D(6, loc, wk_data);
		}

		/// <summary>
		/// Code128バーコードイメージの作成
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawCode128(string str)
		{
			//バーコードデータ
			byte[] wk_data = new byte[512];		
			int loc = 0;
			//バーコードデータクリア
			for(int j = 0; j < wk_data.Length; j++){
				wk_data[j] = 0x00;
			}
			//バーコードパターン作成
			if(!BarcodeDataCD128.barcode_cd128(this.BarcodeWidth, str, ref wk_data, ref loc)){
				return null;
			}
			//HRIデータを取得
			this.hri_string = System.Text.Encoding.ASCII.GetString(BarcodeDataCD128.info_barcode_data);
			//バーコードパターンを描画
			return this.DrawBarcode1D(7, loc, wk_data);
		}

		/// <summary>
		/// ITFバーコードイメージの作成
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawItf(string str)
		{
			//バーコードデータ
			byte[] wk_data = new byte[512];		
			int loc = 0;

			//バーコードデータクリア
			for(int j = 0; j < wk_data.Length; j++){
				wk_data[j] = 0x00;
			}
			//バーコードパターン作成
			if(!BarcodeDataITF.barcode_itf(this.BarcodeWidth, str, ref wk_data, ref loc)){
				return null;
			}
			//HRIデータを取得
			this.hri_string = str;
			//バーコードパターンを描画
			return this.DrawBarcode1D(8, loc, wk_data);
		}

		/// <summary>
		/// PDF417バーコードイメージの作成
		/// </summary>
		/// <param name="encode">エンコードモード（スタンダードモードのみならばbyteモード　１：Automaticモードで情報量によってモードを切り替え）</param>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawPdf417(int encode, string str)
		{
			// Standard PDF417 uses barcode type 0, error correction mode 0 and no row count.
			// encode must be 0 or 1, or the result is null.
			return this.DrawPdf417_Sub(0, 0, encode, 0, str);
		}

		/// <summary>
		/// MicroPDF417バーコードイメージの作成
		/// </summary>
		/// <param name="encode">エンコードはバイトのみ</param>
		/// <param name="colum">バーコードの行数</param>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawMicroPdf417(int encode, int colum, string str)
		{
			// MicroPDF417 passes barcode type 1 and colum, which DrawPdf417_Sub accepts only from
			// 1 to 4.
			return this.DrawPdf417_Sub(1, 0, encode, colum, str);
		}

		/// <summary>
		/// PDF417バーコードデータイメージの作成
		/// </summary>
		/// <param name="barcode_type">PDF417：0　MicroPDF417：1</param>
		/// <param name="type">エラー訂正モード自動：0　ISO規格：1</param>
		/// <param name="encode">PDF417:エンコードモード（Byteモード固定：0、Automaticモード（情報量によってモードを切り替え）：1）</param>
		/// <param name="colum">MicroPDF417:バーコードの行数</param>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		private System.Drawing.Bitmap DrawPdf417_Sub(int barcode_type, int type, int encode, int colum, string str)
		{
			System.Drawing.Bitmap bmp;
			System.IntPtr pPdfData;
			int width = 0;
			int height = 0;
			// A one-byte array passed in each of the encoder's byte-array slots except the data
			// slot.
			byte[] filename = new byte[1];

			// Any parameter outside its range returns null before the encoder is called.
			if(barcode_type < 0 || barcode_type > 1) {
				return null;
			}
			if(type < 0 || type > 1) {
				return null;
			}

			if(encode < 0 || encode > 1) {	//PDF417
				return null;
			}

			if(barcode_type == 1) {	//MicroPDF417
				if(colum < 1 || colum > 4) {
					return null;
				}
			}

			int int_array_size;
			int int_value;
			int total_width;
			int max_width;
			// Snapshot of CellSize, used as the module size for every run below.
			int wk_cell_size = CellSize;
            
			{

				// The input is converted to Shift_JIS bytes, whereas QR, MicroQR, DataMatrix and
				// MaxiCode use UTF-8.
				byte[] arg_str = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(str);
				
				// The encoder returns a native buffer and reports the symbol's width and height
				// through the two ref arguments.
				pPdfData = DllWrapper.Encode_Pdf417(
						 barcode_type					
						,type							
						,encode							
						,-1								
						,100							
						,colum							//barcode_type=1（MicroPDF）
						,0
						,(float)(0.5)
						,0
						,0
						,0
						,filename
						,0
						,filename
						,filename
						,0
						,0
						,filename
						,0
						,arg_str
						,arg_str.Length
						,ref width						//符号サイズ横
						,ref height);					//符号サイズ縦
                
				// A null pointer or a zero dimension means encoding failed, and the method yields
				// null.
				if (pPdfData == (IntPtr)0 || width == 0 || height == 0) {
					return null;
				}
			}
            {
				// The buffer holds width * height shorts of row data after two leading shorts,
				// which the reads below skip by adding 2.
				int_array_size = width * height + 2;

				short[] pPdfArray = new short[int_array_size];
				// Copy first, then free; after Free_2dCode only the managed pPdfArray is read.
				Marshal.Copy(pPdfData, pPdfArray, 0, int_array_size);
				DllWrapper.Free_2dCode( pPdfData );	// 生データ用領域開放

				//画像生成
				System.Drawing.Graphics gra;

				//縦軸
				for (int row = max_width = 0; row < height; row++) {
					//横軸
					for (int colum2 = total_width = 0; colum2 < width; colum2++) {
						// Each row holds width run lengths in modules, bars at even positions and
						// spaces at odd ones. Their sum times the cell size is the row's pixel
						// width, and max_width keeps the widest row. Example: runs 3, 1, 2 at cell
						// size 2 give 12 px.
						int_value = (int)pPdfArray[(width*row) + colum2 + 2];
						if (colum2 % 2 == 0) {
							//描画スタート位置
							total_width = total_width + (int_value * wk_cell_size);
						} else {
							//空白スペースのみ→途中計算用
							total_width = total_width + (int_value * wk_cell_size);
						}
					}
					if (total_width > max_width) {
						max_width = total_width;
					}
				}

                //描画サイズ取得
                //横幅：全体の横の描画サイズ、高さ：符号サイズ縦×セルサイズ
                bmp = new Bitmap(max_width, height * wk_cell_size);
                // The bitmap is max_width wide and height * cell size tall, each symbol row one
                // cell high.
                gra = Graphics.FromImage(bmp);
                //バーコード※PDFは四角なので白い四角を書く
                gra.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);

                // This second pass walks the same runs. Even entries paint a black rectangle at
                // the running x, and odd entries only advance x over the white background.
                // Example: runs 3, 1, 2 at cell size 2 paint x 0 to 6 and 8 to 12 on that row.
                for (int h = 0; h < height; h++) {
                    for (int w = total_width = 0; w < width; w++) {
                        //取得セル値
                        int cell_value = (int)pPdfArray[ width*h + w + 2];

                        if (w % 2 == 0) {
                            //bar→黒
                            gra.FillRectangle(Brushes.Black, total_width, h  * wk_cell_size,
                                                        cell_value * wk_cell_size, wk_cell_size);
                            //描画スペースを拡充する
                            total_width = total_width + (cell_value * wk_cell_size);
                        } else {
                            //空白（背景が白なので描画しない）
                            //描画スペースを拡充する
                            total_width = total_width + (cell_value * wk_cell_size);
                        }
                    }
                }
                gra.Dispose();
            }

			return bmp;
		}

		/// <summary>
		/// QRcodeデータイメージの作成
		/// </summary>
		/// <param name="ecc_lv">訂正能力１～７指定可能</param>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawQrCode(int ecc_lv, string str)
		{
			// QR mode 1; ecc_lv is checked only against 0 to 7.
			return DrawQrCode_Sub(1, ecc_lv, str);
		}

		/// <summary>
		/// MicroQR（マイクロQRコード）データイメージの作成
		/// </summary>
		/// <param name="ecc_lv">訂正能力１～４指定可能</param>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawMicroQrCode(int ecc_lv, string str)
		{
			// MicroQR mode 2, which shares all drawing with QR.
			return DrawQrCode_Sub(2, ecc_lv, str);
		}

		/// <summary>
		/// QRコードデータイメージの作成
		/// </summary>
		/// <param name="type">QRコード：1　MicroQR：2</param>
		/// <param name="ecc_lv">訂正能力１～７指定可能</param>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		private System.Drawing.Bitmap DrawQrCode_Sub(int type, int ecc_lv, string str)
		{
			System.Drawing.Bitmap bmp;
			System.IntPtr pQrData;
			int wk_cell_size = 1;
			int wk_symbolsize;
			int array_len = 0;

			// An out-of-range level returns null without calling the encoder.
			if(ecc_lv < 0 || ecc_lv > 7) {
				return null;
			}
			//セルサイズ
			wk_cell_size = CellSize;

			//シンボルサイズ
			if(type == 2) {
				// MicroQR uses SymbolSize only from 0 to 4. Anything else, such as a DataMatrix
				// size of 10, becomes 0.
				if(SymbolSize < 0 || SymbolSize > 4) {
					wk_symbolsize = 0;
				} else {
					wk_symbolsize = SymbolSize;
				}
			} else {
				// QR accepts 0 to 40 and otherwise falls back to 0.
				if(SymbolSize < 0 || SymbolSize > 40) {
					wk_symbolsize = 0;
				} else {
					wk_symbolsize = SymbolSize;
				}
			}
			// The input is encoded as UTF-8 bytes.
			byte[] arg_str = System.Text.Encoding.UTF8.GetBytes(str);
			// array_len is set by the encoder and decides how many shorts are copied.
			pQrData = DllWrapper.Encode_QrCode(
						 type							// mode
						,wk_symbolsize					// symbol
						,ecc_lv						// ecc_lv
						,0								// industrial standard
						,0								// application indicator 1
						,0								// application indicator 2
						,-1								// mask pattern
						,0								// encode mode
						,0								// append
						,0								// append blocks
						,arg_str						// data
						,arg_str.Length					// data_len
						,ref array_len);				// array length

			// A null buffer means encoding failed.
			if(pQrData == (IntPtr)0) {
				return null;
			}

			// The QR buffer starts with the side length in modules, followed by side*side cells in
			// row order. The copy length is the array length the encoder reported, and the drawing
			// loop reads index side*rows+colum+1, so it must be at least side*side+1.
			short[] pQrArray = new short[array_len];
			Marshal.Copy(pQrData, pQrArray, 0, array_len);
			// The native buffer is released right after the copy; only pQrArray is read
			// afterwards.
			DllWrapper.Free_2dCode( pQrData );		// 生データ用領域開放

			//描画サイズ取得
			bmp = new Bitmap(pQrArray[0] * wk_cell_size, pQrArray[0] * wk_cell_size);
			// The image is square, the side in modules times the cell size. For example, 21
			// modules at cell size 4 give 84 by 84 px.
			Graphics gra = Graphics.FromImage(bmp);
			//バーコード
			gra.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);

			// Only cells equal to 1 are painted. Example with side 21: row 2, column 5 reads index
			// 21 * 2 + 5 + 1 = 48 and at cell size 4 fills x 20, y 8.
			for (int rows = 0; rows < pQrArray[0]; rows++) {
				for (int colum = 0; colum < pQrArray[0]; colum++) {
					if (pQrArray[pQrArray[0] * rows + colum + 1] == 1) {
						gra.FillRectangle(Brushes.Black, colum * wk_cell_size, rows * wk_cell_size,
													wk_cell_size, wk_cell_size);
					}
				}
			}
			gra.Dispose();
			return bmp;
		}

		/// <summary>
		/// DataMatrixバーコード
		/// </summary>
		/// <param name="str">バーコードデータ</param>
		/// <returns>ビットマップデータ</returns>
		public System.Drawing.Bitmap DrawDataMatrix(string str)
		{
			System.Drawing.Bitmap bmp;
			System.IntPtr pDMData;
			int size_h		= 0 ;
			int size_v		= 0 ;
			int total_size;
			// Snapshot of CellSize; the bitmap is size_h by size_v modules scaled by it.
			int cell_size = CellSize;

			byte[] arg_str = System.Text.Encoding.UTF8.GetBytes(str);
			
			// SymbolSize goes to the encoder without the range checks that QR applies, so a value
			// set through SetSymbolSize is used as is.
			pDMData = DllWrapper.Encode_DataMatrix(
							 0									//モード
							,0										//機能シンボル
							,this.SymbolSize						//サイズ
							,0										//ECC200 8x18サイズ時の空白行反転	
							,0														// structured_append_parity
							,0														// structured_append_num
							,0														// structured_append_max
							,arg_str												// data
							,arg_str.Length											// data_len
							,ref size_h												// width
							,ref size_v);											//height

			// A null buffer means encoding failed.
			if ((IntPtr)0 == pDMData) {
				return null;
			}
			
			//計算
			total_size = size_h * size_v;
			// Unlike the QR buffer, this one has no leading size entry: cell (row, colum) sits at
			// size_h * row + colum.
			short[] pDMArray = new short[total_size];
			Marshal.Copy( pDMData, pDMArray, 0, total_size );
			DllWrapper.Free_2dCode( pDMData );		// 生データ用領域開放
			// A 12 by 12 symbol at cell size 3 gives a 36 px square.
			bmp = new Bitmap(size_h * cell_size, size_v * cell_size);
			Graphics gra = Graphics.FromImage(bmp);
			gra.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);	//描画領域の塗りつぶし

			for (int row = 0; row < size_v; row++) {
				for (int colum = 0; colum < size_h; colum++) {
					// With size_h 10, row 3 column 4 is index 34 and fills x 4 * cell_size, y 3 *
					// cell_size.
					if (pDMArray[size_h * row + colum] == 1) {
						gra.FillRectangle(Brushes.Black, colum * cell_size, row * cell_size,
													cell_size, cell_size);
					}
				}
			}
			gra.Dispose();
			return bmp;
		}

        /// <summary>
        /// MaxiCode 2次元コードイメージの作成
        /// </summary>
        /// <param name="str">バーコードデータ</param>
        /// <returns>ビットマップデータ</returns>
        public System.Drawing.Bitmap DrawMaxiCode(string str)
        {
            //マトリクスデータ
            short row_cells;

            //マトリクスセルサイズ
            int mtrx_cell_size = 7;
            //マトリックス数
            int total_cell_size = 1948;
            //コード幅
            int cell_size_width = 30;
            //コード高
            int cell_size_height = 33;

            //文字エリア
            byte[] filename = new byte[1] { 0 };
            //points軌跡
            System.Drawing.Pen MaxiPen = new System.Drawing.Pen(System.Drawing.Color.Black, 6);

            // MaxiCode ignores CellSize and SymbolSize. Modules are fixed at 7 px on a grid of 30
            // columns by 33 rows, which gives a 210 by 231 px bitmap.
            System.Drawing.Bitmap bmp;
            System.IntPtr pMaxiData;

            // The input is encoded as UTF-8 bytes.
            byte[] arg_str = System.Text.Encoding.UTF8.GetBytes(str);
            //マトリクスコード作成
            pMaxiData = DllWrapper.Encode_MaxiCode(
                 0
                , filename
                , filename
                , filename
                , 0
                , 0
                , arg_str   //データ
                , arg_str.Length    //データ長
                );

            // On failure the pen is disposed before returning null.
            if (pMaxiData == (IntPtr)0) {
                MaxiPen.Dispose();
                return null;
            }

            // 1948 shorts are copied, but the row loops read only indices 0 to 973: 17 even rows
            // of 30 plus 16 odd rows of 29 make 974 modules.
            short[] wkArray = new short[total_cell_size];
            Marshal.Copy(pMaxiData, wkArray, 0, total_cell_size);
            DllWrapper.Free_2dCode(pMaxiData);     // 生データ用領域開放

            //描画サイズ取得
            bmp = new Bitmap(cell_size_width * mtrx_cell_size, cell_size_height * mtrx_cell_size);
            Graphics gra = Graphics.FromImage(bmp);
            //バーコード「塗りつぶし
            gra.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);


            //コード作成

            //データ位置
            int data_pos = 0;
            //列位置
            int x_pos1;
            //奇数行のずらし幅
            int x_offset;
            // Rows alternate between 30 and 29 modules, and odd rows are shifted right by half a
            // module, forming the offset grid.
            for (int pos_y = 0; pos_y < cell_size_height; pos_y++)
            {
                x_offset = 0;
                // Even rows, including row 0, carry 30 modules with no offset.
                if (pos_y % 2 == 0)
                {
                    row_cells = 30;
                }
                else
                {
                    //x位置はサイズ分ずれている
                    row_cells = 29;
                    // 7 / 2 is 3 in integer math, so odd rows sit 3 px to the right.
                    x_offset = mtrx_cell_size / 2;
                }

                int pos_x;
                // data_pos advances on every module, including the skipped finder modules, so the
                // encoder output is read as one flat 30/29-per-row grid. The x_pos1 index also
                // advances on a skip, so later modules keep their horizontal place.
                for (pos_x = x_pos1 = 0; pos_x < row_cells; pos_x++, data_pos++)
                {

                    //中央のファインダーパターン部分はスキップ
                    switch (pos_y)
                    {
                        // Rows 11 to 21 skip a band of columns around the centre, widest at row 16
                        // with columns 9 to 19, which leaves room for the rings drawn afterwards.
                        case 11:
                            if (pos_x >= 11 && pos_x <= 15)
                            {
                                x_pos1++;
                                continue;
                            }
                            break;
                        case 12:
                        case 20:
                            // Ranges mirror around row 16: rows 12 and 20, 13 and 19, 14 and 18,
                            // and 15 and 17 share ranges, while rows 11 and 21 end one column
                            // apart.
                            if (pos_x >= 11 && pos_x <= 17)
                            {
                                x_pos1++;
                                continue;
                            }
                            break;
                        case 13:
                        case 19:
                            if (pos_x >= 10 && pos_x <= 17)
                            {
                                x_pos1++;
                                continue;
                            }
                            break;
                        case 14:
                        case 18:
                            if (pos_x >= 10 && pos_x <= 18)
                            {
                                x_pos1++;
                                continue;
                            }
                            break;
                        case 15:
                        case 17:
                            if (pos_x >= 9 && pos_x <= 18)
                            {
                                x_pos1++;
                                continue;
                            }
                            break;
                        case 16:
                            if (pos_x >= 9 && pos_x <= 19)
                            {
                                x_pos1++;
                                continue;
                            }
                            break;
                        case 21:
                            if (pos_x >= 11 && pos_x <= 16)
                            {
                                x_pos1++;
                                continue;
                            }
                            break;
                    }

                    //条件に合致しない場合そのまま書く
                    if (wkArray[data_pos] == 1)
                    {
                        // A dark module becomes an 8 px circle whose box starts at x_pos1 times 7
                        // plus the row offset. Example: row 1 with x_pos1 2 gives x 17, y 7.
                        System.Drawing.Point point = new System.Drawing.Point();
                        point.X = x_pos1 * mtrx_cell_size + x_offset;
                        point.Y = pos_y * mtrx_cell_size;

                        gra.FillEllipse(Brushes.Black, new System.Drawing.Rectangle(point.X, point.Y, mtrx_cell_size + 1, mtrx_cell_size + 1));

                        x_pos1++;
                    }
                    else if (wkArray[data_pos] == 0)
                    {
                        // Only values 0 and 1 advance x_pos1. Any other value leaves it unchanged,
                        // so the next module is placed at the same x.
                        x_pos1++;
                    }
                }

            }
            //中心の同心円の描画
            int cy = 0;

            // Three rings with diameters 63, 42 and 21 px are drawn with a 6 px pen, their boxes
            // placed so all three centre near x 102, y 115, inside the skipped band. For the outer
            // ring the box starts at 105 - 31 - 3 = 71 and 112 - 31 + 3 = 84.
            cy = 9 * mtrx_cell_size;
            gra.DrawEllipse(MaxiPen, 15 * mtrx_cell_size - (cy / 2) - (mtrx_cell_size / 2),
                16 * mtrx_cell_size - (cy / 2) + (mtrx_cell_size / 2),
                cy,
                cy);
            cy = 6 * mtrx_cell_size;
            gra.DrawEllipse(MaxiPen, 15 * mtrx_cell_size - (cy / 2) - (mtrx_cell_size / 2),
                16 * mtrx_cell_size - (cy / 2) + (mtrx_cell_size / 2),
                cy,
                cy
                );
            cy = 3 * mtrx_cell_size;
            gra.DrawEllipse(MaxiPen, 15 * mtrx_cell_size - (cy / 2) - (mtrx_cell_size / 2),
                16 * mtrx_cell_size - (cy / 2) + (mtrx_cell_size / 2),
                cy,
                cy);

            // The pen and the Graphics are released, and the bitmap is returned to the caller.
            MaxiPen.Dispose();
            gra.Dispose();

            return bmp;
        }

	}
}
