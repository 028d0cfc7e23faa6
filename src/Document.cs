/*
 * Holds the single image being edited, together with an undo history of whole-pixel snapshots and
 * a flag for unsaved changes. Each editing method (Pixelize, Resize, RotateFlip) follows the same
 * order: it captures a snapshot with CreateUndoInfo before changing anything, changes the bitmap,
 * queues the snapshot with AddUndoInfo, sets Edited, and raises DocumentChanged. Undo copies the
 * newest snapshot back into the bitmap, recreating it first if its size differs. Load, Clear and
 * Save reset the history or the Edited flag, and every state change raises DocumentChanged so
 * listeners can refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace QuickPixelizer
{
    /// <summary>
    /// ドキュメント
    /// </summary>
    class Document : IDisposable
    {
        #region フィールド

        #region privateフィールド

        /// <summary>アンドゥ情報リスト</summary>
        private readonly LinkedList<UndoInfo> m_undoList = new LinkedList<UndoInfo>();

        #endregion

        #endregion

        #region イベント

        /// <summary>
        /// ドキュメント変更イベント
        /// </summary>
        public event EventHandler DocumentChanged;

        #endregion

        #region プロパティ

        /// <summary>
        /// アンドゥの最大回数
        /// </summary>
        public int MaxUndoCount { get; set; }

        /// <summary>
        /// アンドゥ可能がどうかを取得する
        /// </summary>
        public bool CanUndo { get { return m_undoList.Count != 0; } }

        /// <summary>
        /// 保存可能かどうかを取得する
        /// </summary>
        public bool CanSave { get { return Bitmap != null; } }

        /// <summary>
        /// 変更されているかどうかを取得する
        /// </summary>
        public bool Edited { get; private set; }

        /// <summary>
        /// ビットマップを取得する
        /// </summary>
        public Bitmap Bitmap { get; private set; }

        #endregion

        #region メソッド

        #region publicメソッド

        /// <summary>
        /// ドキュメントをクリアする
        /// </summary>
        public void Clear()
        {
            // When there is no image, nothing changes and no event is raised, so calling Clear
            // twice (for example through Dispose) is harmless.
            if (Bitmap != null)
            {
                Bitmap.Dispose();
                Bitmap = null;
                Edited = false;
                m_undoList.Clear();
                // Raised after the history is emptied, so handlers that read CanUndo or CanSave
                // see the cleared state.
                DocumentChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        public void Load(string path)
        {
            try
            {
                // The previous image is released before reading, so after a failed read the
                // document holds no image at all rather than the old one.
                if (Bitmap != null)
                {
                    Bitmap.Dispose();
                    Bitmap = null;
                }
                // The decoded image is copied into a new Bitmap and then disposed, so the document
                // owns its own pixels and the Image returned by FromFile is not kept.
                using (Image image = Image.FromFile(path))
                {
                    Bitmap = new Bitmap(image);
                    // 携帯で撮影された縦の位置が正しくない画像があったので、回転情報を参照して回転を修正する
                    foreach (PropertyItem propertyItem in image.PropertyItems)
                    {
                        // Only the orientation tag is acted on; every other property item is
                        // skipped.
                        switch (propertyItem.Id)
                        {
                            case 0x0112: // 回転情報を表すのに使われるプロパティアイテムのID
                                RotateFlipType rotateFlipType;
                                // Only the first byte of the value is read. A value of 1, or any
                                // value outside 2 to 8, falls to the default case and leaves the
                                // image unchanged.
                                switch (propertyItem.Value[0])
                                {
                                    case 0x02:
                                        rotateFlipType = RotateFlipType.RotateNoneFlipX;
                                        break;
                                    case 0x03:
                                        rotateFlipType = RotateFlipType.Rotate180FlipNone;
                                        break;
                                    case 0x04:
                                        rotateFlipType = RotateFlipType.Rotate180FlipX;
                                        break;
                                    case 0x05:
                                        rotateFlipType = RotateFlipType.Rotate90FlipX;
                                        break;
                                    case 0x06:
                                        rotateFlipType = RotateFlipType.Rotate90FlipNone;
                                        break;
                                    case 0x07:
                                        rotateFlipType = RotateFlipType.Rotate270FlipX;
                                        break;
                                    case 0x08:
                                        rotateFlipType = RotateFlipType.Rotate270FlipNone;
                                        break;
                                    default:
                                        rotateFlipType = RotateFlipType.RotateNoneFlipNone;
                                        break;
                                }
                                // The correction is applied to the copy after it is made, so later
                                // edits and any save work on the upright image.
                                Bitmap.RotateFlip(rotateFlipType);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure, a partly built image is released so that Bitmap is never left
                // pointing at a half-corrected copy.
                if (Bitmap != null)
                {
                    Bitmap.Dispose();
                    Bitmap = null;
                }
                throw ex;
            }
            finally
            {
                // The finally block runs on success and on failure, so either way the history is
                // cleared, Edited is false and listeners are told before any exception reaches the
                // caller.
                Edited = false;
                m_undoList.Clear();
                DocumentChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="encoder">画像エンコード形式</param>
        /// <param name="encoderParams">画像エンコードパラメータ</param>
        public void Save(string path, ImageCodecInfo encoder, EncoderParameters encoderParams)
        {
            // The lambda captures the arguments and runs only inside the private Save, which skips
            // it when no image is loaded.
            Save(() => Bitmap.Save(path, encoder, encoderParams));
        }

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="format">画像フォーマット</param>
        public void Save(string path, ImageFormat format)
        {
            // Same path as the encoder overload, only the Bitmap.Save call differs.
            Save(() => Bitmap.Save(path, format));
        }

        /// <summary>
        /// モザイク処理を実行する
        /// </summary>
        /// <param name="mask">処理を行うマスク</param>
        /// <param name="pixelizationSize">処理単位のサイズ</param>
        public void Pixelize(bool[,] mask, Size pixelizationSize)
        {
            // The pixels are locked as 32-bit ARGB whatever the stored format, so each pixel is
            // exactly four bytes and pixel (x, y) starts at (x + y * Width) * 4 in the copied
            // array.
            BitmapData bitmapData = Bitmap.LockBits(new Rectangle(Point.Empty, Bitmap.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                // byte配列をコピーする
                byte[] bitmapArray = new byte[Bitmap.Width * Bitmap.Height * 4];
                Marshal.Copy(bitmapData.Scan0, bitmapArray, 0, bitmapArray.Length);

                // The undo snapshot is cloned from this same array before any block is averaged,
                // so it holds the picture as it was before this call.
                UndoInfo undoInfo = CreateUndoInfo(bitmapArray, Bitmap.Width, Bitmap.Height);

                // 全ピクセルに対して
                for (int bitmapWidthCount = 0; bitmapWidthCount < mask.GetLength(0); bitmapWidthCount++)
                {
                    // mask is indexed per block, not per pixel: entry [i, j] covers the block
                    // whose top-left pixel is (i * block width, j * block height).
                    for (int bitmapHeightCount = 0; bitmapHeightCount < mask.GetLength(1); bitmapHeightCount++)
                    {
                        // 選択範囲内のピクセルだったら
                        if (mask[bitmapWidthCount, bitmapHeightCount])
                        {
                            // 処理単位の範囲を取得する
                            int left = bitmapWidthCount * pixelizationSize.Width;
                            // Blocks at the right and bottom edges are clipped to the image. For
                            // example, with 8x8 blocks on a 20-pixel-wide image, mask column 2
                            // covers x from 16 to 20, only four pixels wide.
                            int right = Math.Min(Bitmap.Width, left + pixelizationSize.Width);
                            int top = bitmapHeightCount * pixelizationSize.Height;
                            int bottom = Math.Min(Bitmap.Height, top + pixelizationSize.Height);
                            // 処理単位の範囲の色の平均値を取得する
                            long[] colorSums = new long[4];
                            for (int widthCount = left; widthCount < right; widthCount++)
                            {
                                for (int heightCount = top; heightCount < bottom; heightCount++)
                                {
                                    for (int byteCount = 0; byteCount < 4; byteCount++)
                                    {
                                        // Each of the four bytes of a pixel is summed separately,
                                        // so every channel, alpha included, is averaged on its
                                        // own.
                                        colorSums[byteCount] += bitmapArray[(widthCount + heightCount * Bitmap.Width) * 4 + byteCount];
                                    }
                                }
                            }
                            byte[] averageColors = new byte[4];
                            for (int byteCount = 0; byteCount < 4; byteCount++)
                            {
                                // A channel whose sum is zero keeps the zero the new array starts
                                // with, so its division is skipped.
                                if (colorSums[byteCount] > 0)
                                {
                                    // The division truncates. For example, four pixels with
                                    // channel values 10, 20, 30 and 41 sum to 101, and 101 / 4
                                    // gives 25.
                                    averageColors[byteCount] = (byte)(colorSums[byteCount] / ((right - left) * (bottom - top)));
                                }
                            }
                            // 処理単位の範囲を平均値で塗りつぶす
                            for (int widthCount = left; widthCount < right; widthCount++)
                            {
                                for (int heightCount = top; heightCount < bottom; heightCount++)
                                {
                                    for (int byteCount = 0; byteCount < 4; byteCount++)
                                    {
                                        // The whole clipped block, including pixels counted in the
                                        // average, is overwritten with the averaged color.
                                        bitmapArray[(widthCount + heightCount * Bitmap.Width) * 4 + byteCount] = averageColors[byteCount];
                                    }
                                }
                            }
                        }
                    }
                }

                // byte配列を書き込む
                Marshal.Copy(bitmapArray, 0, bitmapData.Scan0, bitmapArray.Length);

                // The snapshot is queued only after the new pixels are written back, so an
                // exception earlier leaves no undo entry for an edit that did not finish.
                AddUndoInfo(undoInfo);
            }
            finally
            {
                Bitmap.UnlockBits(bitmapData);
            }
            Edited = true;
            DocumentChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 拡大縮小を行う
        /// </summary>
        /// <param name="width">拡大縮小する幅</param>
        /// <param name="height">拡大縮小する高さ</param>
        /// <param name="keepAspectRate">アスペクトレートを保存するかどうか</param>
        public void Resize(int width, int height, bool keepAspectRate)
        {
            // アスペクトレートを保存する場合
            if (keepAspectRate == true)
            {
                // アスペクトレートを再計算する
                if (width * Bitmap.Height > height * Bitmap.Width)
                {
                    // The requested width would be too wide for the height, so the width is scaled
                    // down to the height. For example, a 400x300 image asked for 400x200 becomes
                    // 266x200 because of integer division.
                    width = Bitmap.Width * height / Bitmap.Height;
                }
                else
                {
                    // Otherwise the height is scaled to the width. For example, a 400x300 image
                    // asked for 200x200 becomes 200x150, so the result always fits inside the
                    // requested box.
                    height = Bitmap.Height * width / Bitmap.Width;
                }
            }
            // サイズが変わらなければ
            if (Bitmap.Width == width && Bitmap.Height == height)
            {
                // An unchanged size returns before any snapshot is taken, so no undo entry is
                // recorded and Edited is not set.
                return;
            }

            // The snapshot records the old dimensions, which Undo later compares against to decide
            // whether it must rebuild the bitmap.
            UndoInfo undoInfo = CreateUndoInfo();

            Bitmap resizedBitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(resizedBitmap))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // The whole old image is drawn stretched onto the new bitmap, so it fills the new
                // size exactly.
                graphics.DrawImage(Bitmap, 0, 0, resizedBitmap.Width, resizedBitmap.Height);
            }
            // The old bitmap is disposed only after it has been drawn. From here on, Bitmap refers
            // to the new one.
            Bitmap.Dispose();
            Bitmap = resizedBitmap;

            AddUndoInfo(undoInfo);

            Edited = true;
            DocumentChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 回転、反転を行う
        /// </summary>
        /// <param name="type">その種別</param>
        public void RotateFlip(RotateFlipType type)
        {
            // One snapshot is taken before both steps of the flip-without-turn path, so a single
            // Undo restores the image as it was before both steps.
            UndoInfo undoInfo = CreateUndoInfo();

            // libgdiplus leaves a 32bpp bitmap as it is on a flip without a turn, so that flip is
            // done as a turn with the flip and a turn back.
            if (type == RotateFlipType.RotateNoneFlipX || type == RotateFlipType.RotateNoneFlipY)
            {
                Bitmap.RotateFlip(RotateFlipType.Rotate90FlipX);
                // The flip has already been combined with a quarter turn, so only the turn that
                // puts the image back in place remains.
                type = (type == RotateFlipType.RotateNoneFlipX ? RotateFlipType.Rotate90FlipNone : RotateFlipType.Rotate270FlipNone);
            }
            Bitmap.RotateFlip(type);

            AddUndoInfo(undoInfo);

            Edited = true;
            DocumentChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// アンドゥを呼び出す
        /// </summary>
        /// <returns>アンドゥ出来たかどうか</returns>
        public bool Undo()
        {
            // Returns false instead of throwing, so a caller can call Undo without checking
            // CanUndo first.
            if (m_undoList.Count == 0)
            {
                return false;
            }

            // The newest entry is used (last in, first out). It is removed only after its pixels
            // have been copied in.
            UndoInfo undoInfo = m_undoList.Last.Value;

            // サイズが変わっていたら再作成
            if (Bitmap.Width != undoInfo.m_oldWidth || Bitmap.Height != undoInfo.m_oldHeight)
            {
                Bitmap.Dispose();
                // The new bitmap has the default 32-bit ARGB format, so the four-bytes-per-pixel
                // snapshot fits it exactly.
                Bitmap = new Bitmap(undoInfo.m_oldWidth, undoInfo.m_oldHeight);
            }

            BitmapData bitmapData = Bitmap.LockBits(new Rectangle(Point.Empty, Bitmap.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                // byte配列を復元する
                Marshal.Copy(undoInfo.m_oldBitmapArray, 0, bitmapData.Scan0, undoInfo.m_oldBitmapArray.Length);

                // 変更済みかどうかを復元する
                Edited = undoInfo.m_edited;

                // The entry is removed inside the try, so if copying throws the entry stays in the
                // list and can be tried again.
                m_undoList.RemoveLast();
            }
            finally
            {
                Bitmap.UnlockBits(bitmapData);
            }

            DocumentChanged(this, EventArgs.Empty);

            return true;
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// 現在のドキュメントからアンドゥ情報を作成する
        /// </summary>
        /// <returns>UndoInfo</returns>
        private UndoInfo CreateUndoInfo()
        {
            // The lock uses the same 32-bit ARGB format as Pixelize and Undo, so every snapshot
            // has a layout that Undo can copy straight back.
            BitmapData bitmapData = Bitmap.LockBits(new Rectangle(Point.Empty, Bitmap.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                // byte配列をコピーする
                byte[] bitmapArray = new byte[Bitmap.Width * Bitmap.Height * 4];
                Marshal.Copy(bitmapData.Scan0, bitmapArray, 0, bitmapArray.Length);

                // The array is cloned again in the overload below. The extra copy is needed for
                // the Pixelize path, which keeps editing its array after the snapshot is taken.
                return CreateUndoInfo(bitmapArray, Bitmap.Width, Bitmap.Height);
            }
            finally
            {
                Bitmap.UnlockBits(bitmapData);
            }
        }

        /// <summary>
        /// アンドゥ情報を作成する
        /// </summary>
        /// <param name="bitmapArray">ビットマップのバイト配列</param>
        /// <param name="width">ビットマップの幅</param>
        /// <param name="height">ビットマップの高さ</param>
        /// <returns>UndoInfo</returns>
        private UndoInfo CreateUndoInfo(byte[] bitmapArray, int width, int height)
        {
            // Edited is stored as it was before the edit, so undoing the first change after a load
            // or save brings back the unedited state.
            return new UndoInfo()
            {
                m_oldBitmapArray = (byte[])bitmapArray.Clone(),
                m_oldWidth = width,
                m_oldHeight = height,
                m_edited = Edited,
            };
        }

        /// <summary>
        /// 保存を行う
        /// </summary>
        /// <param name="action">保存に使用するデリゲート</param>
        private void Save(SaveAction action)
        {
            // With no image loaded the save is a silent no-op, which matches CanSave being false.
            if (Bitmap == null)
            {
                return;
            }

            // If writing fails the exception propagates before the flags change, so Edited still
            // shows unsaved work.
            action();

            Edited = false;
            foreach (var undo in m_undoList)
            {
                // Every earlier state now differs from the saved file, so each snapshot is marked
                // edited. Undoing past a save then shows the document as changed.
                undo.m_edited = true;
            }
            DocumentChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// アンドゥ情報を追加する
        /// </summary>
        /// <param name="undoInfo">UndoInfo</param>
        private void AddUndoInfo(UndoInfo undoInfo)
        {
            // アンドゥ情報を追加する
            m_undoList.AddLast(undoInfo);

            // アンドゥ情報が多すぎたら
            while (m_undoList.Count > MaxUndoCount)
            {
                // アンドゥ情報を削除
                m_undoList.RemoveFirst();
            }
        }

        #endregion

        #endregion

        #region 継承メソッド

        #region IDisposableメンバ
        
        /// <summary>
        /// 開放処理
        /// </summary>
        public void Dispose()
        {
            // Disposing releases the image and history through Clear, so it also raises
            // DocumentChanged when an image was loaded.
            Clear();
        }

        #endregion

        #endregion

        #region テーブル

        /// <summary>
        /// アンドゥ情報
        /// </summary>
        private class UndoInfo
        {
            /// <summary>古い画像幅</summary>
            public int m_oldWidth;

            /// <summary>古い画像高さ</summary>
            public int m_oldHeight;

            /// <summary>古いピクセルのbyte配列</summary>
            public byte[] m_oldBitmapArray;

            /// <summary>前は編集されていたかどうか</summary>
            public bool m_edited;
        }

        #endregion

        #region ローカル二次定義部

        /// <summary>
        /// 保存に使用するデリゲート
        /// </summary>
        private delegate void SaveAction();

        #endregion
    }
}
