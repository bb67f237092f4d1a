/*
 * Main form of a postcard app. Four buttons open editor dialogs for the photo, message, signature
 * and address, and a shared AppConfig holds the card's state, saved after each accepted change. A
 * four-slot status array mirrors which parts are filled, and the button images and Edit menu items
 * follow it. Send checks that every part is done, asks for confirmation (for physical cards it
 * first refreshes and checks the stamp count), then runs SendPostCard on a worker thread. That
 * thread builds a multipart/form-data body in memory from text fields, the photo file and a
 * resized, rotated signature, posts it in fixed-size chunks, and reaches the UI only through
 * Invoke, while the Cancel button stops it by clearing the shared sending flag.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Imaging;

namespace PostinoWM
{
    public class Postino : System.Windows.Forms.Form
    {
        #region Form Designer generated code
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds 18 images. For each of the four card buttons there is a block of four starting at
        /// 4k: 4k is normal and not done, 4k+1 is normal and done, 4k+2 is pressed and not done,
        /// and 4k+3 is pressed and done. Images 16 and 17 are the Send button's normal and pressed
        /// images.
        /// </summary>
        private System.Windows.Forms.ImageList ilButtons;
        private OpenNETCF.Windows.Forms.Button2 btnPhoto;
        private OpenNETCF.Windows.Forms.Button2 btnMessage;
        private OpenNETCF.Windows.Forms.Button2 btnSignature;
        private OpenNETCF.Windows.Forms.Button2 btnAddress;
        private OpenNETCF.Windows.Forms.Button2 btnSend;
        private System.Windows.Forms.MainMenu MainMenuPostino;
        private System.Windows.Forms.MenuItem menuPostino;
        private System.Windows.Forms.MenuItem miStamps;
        private System.Windows.Forms.MenuItem miRecents;
        private System.Windows.Forms.MenuItem miSettings;
        private System.Windows.Forms.MenuItem miAbout;
        private System.Windows.Forms.MenuItem miExit;
        private System.Windows.Forms.ProgressBar pbSend;
        private System.Windows.Forms.Label lbSending;
        private System.Windows.Forms.Button btnCancelSend;
        private System.Windows.Forms.MenuItem MenuEdit;
        private System.Windows.Forms.MenuItem miResetAll;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem miResetPhoto;
        private System.Windows.Forms.MenuItem miResetMessage;
        private System.Windows.Forms.MenuItem miResetSignature;
        private System.Windows.Forms.MenuItem miResetAddress;
        #endregion
        
        /// <summary>
        /// Shown from the constructor and disposed at the end of Postino_Load, so it stays on
        /// screen while the configuration loads.
        /// </summary>
        private SplashScreen splashScreen;
        /// <summary>
        /// One flag per CardElement, indexed by casting Photo, Message, Signature and Address to
        /// int. Only RefreshStatusIcons writes it, from config, so it is stale until that runs
        /// after any config change. The Clear methods, the Send check and the Edit menu all read
        /// it.
        /// </summary>
        private bool[] status = new bool[4];
        /// <summary>
        /// Set only in Postino_Load. Editor dialogs get this object and, on OK, the object they
        /// hand back replaces it.
        /// </summary>
        private AppConfig config;
        /// <summary>
        /// Set true by the worker at the start of SendPostCard and set false only by the Cancel
        /// button. The worker checks it between steps, and Postino_Activated reads it before
        /// re-enabling the controls.
        /// </summary>
        private bool sending = false;
        /// <summary>
        /// Chunk size in bytes for the upload loop. It also sets the progress bar scale: a
        /// 10000-byte body gives Maximum = ceil(10000 / 4096) = 3.
        /// </summary>
        private int maxByteToSend = 4096;
        /// <summary>
        /// Form width divided by the 240-pixel design width, computed in Postino_Load. It stays 0
        /// until then, and SendPostCard divides by it when it maps thumbnail positions to card
        /// units.
        /// </summary>
        private double displayRatio = 0;

        #region Constructor
        /// <summary>
        /// Builds the controls first so the splash appears over a constructed form. The splash
        /// stays up until Postino_Load disposes it.
        /// </summary>
        public Postino()
        {
            InitializeComponent();
            ShowSplashScreen();
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Shows the splash with a wait cursor. Refresh paints it at once instead of waiting for a
        /// later paint message.
        /// </summary>
        private void ShowSplashScreen()
        {
            splashScreen = new SplashScreen();
            splashScreen.Show();
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();
            splashScreen.Refresh();
        }

        /// <summary>
        /// Recomputes every status flag from config. The message counts as done when its text is
        /// non-empty, and the other three use their Exists flags. Each button then gets the images
        /// for its state. For example, an empty message gives status false, so btnMessage shows
        /// images 4 and 6.
        /// </summary>
        private void RefreshStatusIcons()
        {
            status[(int) CardElement.Photo] = config.CardConfig.PhotoExists;
            status[(int) CardElement.Message] = !string.IsNullOrEmpty(config.CardConfig.Message);
            status[(int) CardElement.Signature] = config.CardConfig.SignatureExists;
            status[(int) CardElement.Address] = config.CardConfig.AddressExists;

            btnPhoto.BackgroundImage = (status[(int) CardElement.Photo] ?
                ilButtons.Images[1] : ilButtons.Images[0]);
            btnPhoto.ActiveBackgroundImage = (status[(int) CardElement.Photo] ?
                ilButtons.Images[3] : ilButtons.Images[2]);

            btnMessage.BackgroundImage = (status[(int) CardElement.Message] ?
                ilButtons.Images[5] : ilButtons.Images[4]);
            btnMessage.ActiveBackgroundImage = (status[(int) CardElement.Message] ?
                ilButtons.Images[7] : ilButtons.Images[6]);

            btnSignature.BackgroundImage = (status[(int) CardElement.Signature] ?
                ilButtons.Images[9] : ilButtons.Images[8]);
            btnSignature.ActiveBackgroundImage = (status[(int) CardElement.Signature] ?
                ilButtons.Images[11] : ilButtons.Images[10]);

            btnAddress.BackgroundImage = (status[(int) CardElement.Address] ?
                ilButtons.Images[13] : ilButtons.Images[12]);
            btnAddress.ActiveBackgroundImage = (status[(int) CardElement.Address] ?
                ilButtons.Images[15] : ilButtons.Images[14]);
        }

        /// <summary>
        /// Acts only if the last refresh saw a photo. It deletes the temp photo if present and
        /// resets frame, path and orientation. An empty ImageFilePath makes SendPostCard fall back
        /// to the temp photo path later. Callers call RefreshStatusIcons afterwards so the flag
        /// catches up.
        /// </summary>
        private void ClearPhoto()
        {
            if (status[(int)CardElement.Photo])
            {
                string tempPhotoPath = Path.Combine(config.TempPath, config.TempPhotoFileName);
                if (File.Exists(tempPhotoPath))
                {
                    File.Delete(tempPhotoPath);
                }

                config.CardConfig.PhotoExists = false;
                config.CardConfig.FrameIndex = 0;
                config.CardConfig.ImageFilePath = "";
                config.CardConfig.IsLandscape = false;
                config.Save();
            }
        }

        /// <summary>
        /// Empties the message and saves, but only when the status says a message existed.
        /// </summary>
        private void ClearMessage()
        {
            if (status[(int)CardElement.Message])
            {
                config.CardConfig.Message = string.Empty;
                config.Save();
            }
        }

        /// <summary>
        /// Deletes the temp signature file if it exists and clears the flag. SendPostCard always
        /// reads the signature from this temp path.
        /// </summary>
        private void ClearSignature()
        {
            if (status[(int)CardElement.Signature])
            {
                string tempSignaturePath = Path.Combine(config.TempPath, config.TempSignatureFileName);
                if (File.Exists(tempSignaturePath))
                {
                    File.Delete(tempSignaturePath);
                }

                config.CardConfig.SignatureExists = false;
                config.Save();
            }
        }

        /// <summary>
        /// Blanks both recipient forms: all four e-mail fields and every postal field. The address
        /// is cleared whether the card is an e-card or a physical card.
        /// </summary>
        private void ClearAddress()
        {
            if (status[(int)CardElement.Address])
            {
                config.CardConfig.Email1 = string.Empty;
                config.CardConfig.Email2 = string.Empty;
                config.CardConfig.Email3 = string.Empty;
                config.CardConfig.Email4 = string.Empty;
                config.CardConfig.FirstName = string.Empty;
                config.CardConfig.LastName = string.Empty;
                config.CardConfig.Address = string.Empty;
                config.CardConfig.City = string.Empty;
                config.CardConfig.Zip = string.Empty;
                config.CardConfig.State = string.Empty;
                config.CardConfig.Country = string.Empty;
                config.CardConfig.AddressExists = false;
                config.Save();
            }
        }

        /// <summary>
        /// Called from the worker thread, so it re-invokes itself on the UI thread. It disables the
        /// controls, resets the progress value to 0, and swaps the Send button for the progress
        /// bar, label and Cancel button.
        /// </summary>
        private void updateUISendStart()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleDelegate(updateUISendStart));
            }
            else
            {
                EnableDisableButtons(false);
                pbSend.Value = 0;
                btnSend.Visible = false;
                pbSend.Visible = true;
                lbSending.Visible = true;
                btnCancelSend.Visible = true;
                btnCancelSend.Enabled = true;
                this.Refresh();
            }
        }

        /// <summary>
        /// Reverses updateUISendStart on the UI thread and restores the Send button. It does not
        /// touch the sending flag.
        /// </summary>
        private void updateUISendEnd()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleDelegate(updateUISendEnd));
            }
            else
            {
                btnSend.Visible = true;
                pbSend.Visible = false;
                lbSending.Visible = false;
                EnableDisableButtons(true);
                btnCancelSend.Visible = false;
                btnCancelSend.Enabled = false;
                this.Refresh();
            }
        }

        /// <summary>
        /// Delegates used with Invoke to marshal the worker's calls onto the UI thread.
        /// </summary>
        private delegate void SetBoolDelegate(bool val, bool val2);
        private delegate void SetIntDelegate(int val);
        private delegate void SimpleDelegate();
        /// <summary>
        /// Runs on the UI thread through Invoke at the end of SendPostCard. On success it uses one
        /// stamp for a physical card, reports success, and, if the setting is on, clears all four
        /// parts. On failure it tells a user cancel apart from an error.
        /// </summary>
        private void SendComplete(bool ok, bool userCanceled)
        {
            if (ok)
            {
                if (config.CardConfig.Type == CardType.Physical)
                {
                    // The local stamp count drops by one per physical card sent. The server count
                    // was refreshed in btnSend_Click before sending.
                    config.Stamps--;
                    config.Save();
                }
                MessageBox.Show("Postcard sent succesfully", "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (config.ResetCardConfigAfterSending)
                {
                    // One try covers all four clears. If one throws, the remaining clears and the
                    // icon refresh are skipped.
                    try
                    {
                        ClearPhoto();
                        ClearMessage();
                        ClearSignature();
                        ClearAddress();
                        RefreshStatusIcons();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Unable to reset card after sending.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                if (userCanceled)
                {
                    MessageBox.Show("User canceled.", "Send",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("Unable to send postcard. Try again later.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread when needed, because the worker sets the bar's maximum before
        /// the chunk loop.
        /// </summary>
        private void setPBMax(int max)
        {
            if (this.InvokeRequired)
            {
                SetIntDelegate del = new SetIntDelegate(setPBMax);
                this.Invoke(del, new object[] {max});
            }
            else
            {
                pbSend.Maximum = max;
            }
        }

        /// <summary>
        /// Advances the progress bar by one for each chunk written in the upload loop.
        /// </summary>
        private void incPBVal()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleDelegate(incPBVal));
            }
            else
            {
                pbSend.Value++;
            }
        }

        /// <summary>
        /// Runs on the worker thread in two phases. It first builds the whole multipart body in
        /// memStream, then posts it only if ok is still true. The ok and userCanceled values flow
        /// to SendComplete at the end, and every exit path reaches updateUISendEnd.
        /// </summary>
        private void SendPostCard()
        {
            sending = true;
            Stream memStream = null;
            string boundary = string.Empty;
            bool ok = true;
            bool userCanceled = false;
            FileStream fileStream = null;
            Image drawImage = null;
            Image origImage = null;

            try
            {
                updateUISendStart();

                // The boundary comes from the current tick count in hex after a run of dashes. The
                // same value goes into the request's Content-Type header.
                boundary = "----------------------------" + DateTime.Now.Ticks.ToString("x");
                // This separator line is written after the text fields, after the photo bytes and
                // after the signature.
                byte[] boundarybytes = System.Text.Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\n");
                memStream = new MemoryStream();

                WriteFormItem(memStream, boundary, "message", config.CardConfig.Message);
                // A fresh GUID per send in "D" form, hyphenated, so each attempt gets a new card
                // id.
                WriteFormItem(memStream, boundary, "cardid", Guid.NewGuid().ToString("D"));

                // For an e-card, the non-empty e-mails are joined with "§", so Email1 "a@x", an
                // empty Email2 and Email3 "b@y" give "a@x§b@y". Otherwise seven postal fields are
                // joined with "|" in the order first, last, address, zip, city, state, country,
                // and empty fields leave empty slots.
                string recipient = string.Empty;
                if (config.CardConfig.Type == CardType.Ecard)
                {
                    if (!string.IsNullOrEmpty(config.CardConfig.Email1))
                    {
                        recipient += config.CardConfig.Email1;
                    }
                    if (!string.IsNullOrEmpty(config.CardConfig.Email2))
                    {
                        if (!string.IsNullOrEmpty(recipient))
                        {
                            recipient += "§";
                        }
                        recipient += config.CardConfig.Email2;
                    }
                    if (!string.IsNullOrEmpty(config.CardConfig.Email3))
                    {
                        if (!string.IsNullOrEmpty(recipient))
                        {
                            recipient += "§";
                        }
                        recipient += config.CardConfig.Email3;
                    }
                    if (!string.IsNullOrEmpty(config.CardConfig.Email4))
                    {
                        if (!string.IsNullOrEmpty(recipient))
                        {
                            recipient += "§";
                        }
                        recipient += config.CardConfig.Email4;
                    }
                }
                else
                {
                    recipient += string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}",
                        config.CardConfig.FirstName,
                        config.CardConfig.LastName,
                        config.CardConfig.Address,
                        config.CardConfig.Zip,
                        config.CardConfig.City,
                        config.CardConfig.State,
                        config.CardConfig.Country);
                }

                WriteFormItem(memStream, boundary, "recipient", recipient);
                WriteFormItem(memStream, boundary, "clientid", Utility.GetDeviceID());
                WriteFormItem(memStream, boundary, "platform", Environment.OSVersion.Platform.ToString());
                // The card type is sent as its enum's integer value.
                WriteFormItem(memStream, boundary, "ecard", ((int)config.CardConfig.Type).ToString());
                WriteFormItem(memStream, boundary, "frame", config.CardConfig.FrameIndex.ToString());
                WriteFormItem(memStream, boundary, "orientation", config.CardConfig.IsLandscape ? "l" : "p");
                // Width takes the long side in landscape and the short side in portrait, and
                // height takes the other. Both are then scaled by Zoom/100. With sides 1800 and
                // 1200, Zoom 150 and portrait, width is 1800 and height is 2700.
                double cardWidth = config.CardConfig.IsLandscape ? config.CardLongSide : config.CardShortSide;
                double cardHeight = config.CardConfig.IsLandscape ? config.CardShortSide : config.CardLongSide;
                double zoom = ((double)config.CardConfig.Zoom) / 100;
                cardWidth *= zoom;
                cardHeight *= zoom;
                // Each ratio converts thumbnail positions to card units: card side divided by
                // thumbnail side divided by displayRatio. A long side of 1800 on a 300-pixel
                // thumbnail gives 6 at displayRatio 1 and 3 on a 480-wide form.
                double thumbRatioLandscape = (double)config.CardLongSide / config.PhotoThumbLongSide / displayRatio;
                double thumbRatioPortrait = (double)config.CardShortSide / config.PhotoThumbShortSide / displayRatio;
                // In landscape, X comes from PosX with the portrait ratio and Y from PosY with the
                // landscape ratio. In portrait the axes swap, so X comes from PosY with the
                // landscape ratio and Y from PosX with the portrait ratio.
                int cardPosX = config.CardConfig.IsLandscape ?
                    (int)(config.CardConfig.PosX * thumbRatioPortrait) : (int)(config.CardConfig.PosY * thumbRatioLandscape);
                int cardPosY = config.CardConfig.IsLandscape ?
                    (int)(config.CardConfig.PosY * thumbRatioLandscape) : (int)(config.CardConfig.PosX * thumbRatioPortrait);
                // Portrait measures the horizontal offset from the other edge. cardHeight / zoom
                // gives back the unzoomed long side, so with a side of 1800 and zoom 1.5 the result is
                // 1800 * (1 - 1.5) - cardPosX = -900 - cardPosX.
                if (!config.CardConfig.IsLandscape)
                {
                    cardPosX = (int)(cardHeight / zoom * (1 - zoom) - cardPosX);
                }
                // The order sent is cardPosY;cardPosX;width;height. The doubles use the invariant
                // culture so that a comma-decimal locale cannot add a separator that clashes with
                // ";".
                string rect = string.Format("{0};{1};{2};{3}", cardPosY, cardPosX,
                    cardWidth.ToString(CultureInfo.InvariantCulture), cardHeight.ToString(CultureInfo.InvariantCulture));
                WriteFormItem(memStream, boundary, "rect", rect);

                // Sender details come from the app settings. Latitude and longitude are always
                // sent as "0". The time is local, with the month unpadded and the rest padded.
                WriteFormItem(memStream, boundary, "sendername", config.UserName);
                WriteFormItem(memStream, boundary, "senderemail", config.UserEmail);
		        WriteFormItem(memStream, boundary, "latitude", "0");
		        WriteFormItem(memStream, boundary, "longitude", "0");
                WriteFormItem(memStream, boundary, "time", DateTime.Now.ToString("yyyy-M-dd-HH-mm-ss"));

                // This boundary line closes the run of text fields before the photo part opens
                // with its own boundary header.
                memStream.Write(boundarybytes, 0, boundarybytes.Length);

                // Write image
                string headerTemplate = "\r\n--" + boundary + "\r\n" +
                    "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n" +
                    " Content-Type: application/octet-stream\r\n\r\n";
                // The photo and the signature go out under the same field name, uplTheFile, and
                // only their file names differ.
                string header = string.Format(headerTemplate, "uplTheFile", "Card.jpg");
                byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                memStream.Write(headerbytes, 0, headerbytes.Length);

                // Uses the chosen image file when a path is set, otherwise the temp photo in the
                // temp folder.
                string uploadPhotoPath = string.IsNullOrEmpty(config.CardConfig.ImageFilePath) ?
                    Path.Combine(config.TempPath, config.TempPhotoFileName) : config.CardConfig.ImageFilePath;
                fileStream = new FileStream(uploadPhotoPath, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[1024];
                int bytesRead = 0;
                // Copies the photo in 1024-byte blocks. A cancel stops the loop between blocks and
                // leaves the part incomplete, which the check after the boundary catches.
                while (sending && (bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    memStream.Write(buffer, 0, bytesRead);
                }
                // Closed here on the normal path. If an exception happens first, the catch block
                // closes it instead.
                fileStream.Close();

                memStream.Write(boundarybytes, 0, boundarybytes.Length);

                // A cancel during the photo copy marks the send as canceled. Setting ok false
                // skips both the signature and the upload phase.
                if (!sending)
                {
                    ok = false;
                    userCanceled = true;
                }
                else
                {
                    // Write signature
                    header = string.Format(headerTemplate, "uplTheFile", "Signature.jpg");
                    headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                    memStream.Write(headerbytes, 0, headerbytes.Length);

                    // The signature always comes from the temp signature file and is fitted to
                    // SignatureWidth by SignatureHeight.
                    origImage = new Bitmap(Path.Combine(config.TempPath, config.TempSignatureFileName));
                    // There are three cases. A signature of exactly the target size is used as is.
                    // One larger in either dimension is scaled down, keeping its aspect, onto a
                    // white canvas. Any other is placed on a white canvas without scaling.
                    if (origImage.Width != config.SignatureWidth || origImage.Height != config.SignatureHeight)
                    {
                        drawImage = new Bitmap(config.SignatureWidth, config.SignatureHeight);
                        if ((origImage.Width > config.SignatureWidth) || (origImage.Height > config.SignatureHeight))
                        {
                            // Fits the width first, then the height. A 400x100 signature into
                            // 200x80 gives ratio 4, width 200 and height 50, which fits. A 100x200
                            // signature gives height 400, which is too tall, so height becomes 80
                            // and width 40.
                            double ratio = (double)origImage.Width / origImage.Height;
                            double imgWidth = config.SignatureWidth;
                            double imgHeight = imgWidth / ratio;
                            if (imgHeight > config.SignatureHeight)
                            {
                                imgHeight = config.SignatureHeight;
                                imgWidth = imgHeight * ratio;
                            }
                            using (Graphics g = Graphics.FromImage(drawImage))
                            {
                                g.FillRectangle(new SolidBrush(Color.White),
                                    new Rectangle(0, 0, drawImage.Width, drawImage.Height));
                                // The offsets are the full spare width and height, so the scaled
                                // signature sits against the right and bottom edges. In the 40x80
                                // example, left is 160 and top is 0.
                                int left = (int)(config.SignatureWidth - imgWidth);
                                int top = (int)(config.SignatureHeight - imgHeight);
                                g.DrawImage(origImage, new Rectangle(left, top, (int)imgWidth, (int)imgHeight),
                                    new Rectangle(0, 0, origImage.Width, origImage.Height), GraphicsUnit.Pixel);
                            }
                        }
                        else
                        {
                            using (Graphics g = Graphics.FromImage(drawImage))
                            {
                                g.FillRectangle(new SolidBrush(Color.White),
                                    new Rectangle(0, 0, drawImage.Width, drawImage.Height));
                                // The offsets are half the spare space, so a 150x60 signature on
                                // 200x80 gives left 25 and top 10. Both rectangles take the canvas
                                // size, so pixels are copied one to one with no scaling.
                                int left = (drawImage.Width - origImage.Width) / 2;
                                int top = (drawImage.Height - origImage.Height) / 2;
                                g.DrawImage(origImage, new Rectangle(left, top, drawImage.Width, drawImage.Height),
                                    new Rectangle(0, 0, drawImage.Width, drawImage.Height), GraphicsUnit.Pixel);
                            }
                        }
                    }
                    else
                    {
                        // Here drawImage and origImage refer to the same bitmap, so the rotation
                        // step and the later Dispose calls act on that one object.
                        drawImage = origImage;
                    }
                    
                    // RotateNoneFlipXY turns the signature upside down (a 180-degree rotation)
                    // before it is encoded. Every bitmap is freed once it is encoded, which also
                    // releases the signature file.
                    Image unrotatedImage = drawImage;
                    drawImage = OpenNETCF.Drawing.Imaging.ImageUtils.RotateFlip((Bitmap)drawImage,
                        OpenNETCF.Drawing.RotateFlipType.RotateNoneFlipXY);
                    unrotatedImage.Dispose();
                    drawImage.Save(memStream, ImageFormat.Jpeg);
                    drawImage.Dispose();
                    origImage.Dispose();
                    // End of signature
                    memStream.Write(boundarybytes, 0, boundarybytes.Length);
                }
            }
            catch (Exception exc)
            {
                // Any failure while building the body, such as a missing photo or signature file
                // or an unreadable image, lands here. It shows the exception text, releases what
                // was opened, and leaves ok false so nothing is uploaded. userCanceled stays
                // false, so SendComplete then shows its generic error as well.
                ok = false;
                MessageBox.Show(exc.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (memStream != null)
                {
                    memStream.Close();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                if (drawImage != null)
                {
                    drawImage.Dispose();
                }
                if (origImage != null)
                {
                    origImage.Dispose();
                }
            }

            // The upload runs only if the body was fully built and not canceled.
            if (ok)
            {
                // Send
                HttpWebResponse response = null;
                Stream tmpPostStream = null;
                Stream responseStream = null;
                StreamReader responseReader = null;

                try
                {
                    // The handler name is appended directly, so PostinoServer must already end
                    // with a path separator.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(config.PostinoServer + "UploadAndSend_1_0.ashx");
                    request.Method = "POST";
                    request.KeepAlive = true;
                    request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    request.ContentType = "multipart/form-data; boundary=" + boundary;
                    // The length is declared from the finished body before the request stream is
                    // opened, so exactly that many bytes must follow.
                    request.ContentLength = memStream.Length;

                    tmpPostStream = request.GetRequestStream();
                    memStream.Position = 0;
                    // The whole body is copied into one array and the memory stream is closed, so
                    // the chunk loop works from the array alone.
                    byte[] tempBuffer = new byte[memStream.Length];
                    memStream.Read(tempBuffer, 0, tempBuffer.Length);
                    memStream.Close();

                    int bytesSent = 0;
                    // Sets the progress maximum to the chunk count, rounded up, before writing
                    // starts.
                    setPBMax((int)Math.Ceiling((double)tempBuffer.Length / maxByteToSend));
                    while (sending && bytesSent < tempBuffer.Length)
                    {
                        // Writes whichever is smaller: the remaining bytes or 4096. A 10000-byte
                        // body goes out as 4096, 4096 and 1808, giving three progress steps.
                        int writeLength = tempBuffer.Length - bytesSent >= maxByteToSend ?
                            maxByteToSend : tempBuffer.Length - bytesSent;
                        tmpPostStream.Write(tempBuffer, bytesSent, writeLength);
                        bytesSent += writeLength;
                        incPBVal();
                    }
                    // A body left short can't be closed: a canceled upload is aborted first.
                    if (!sending)
                    {
                        request.Abort();
                    }
                    tmpPostStream.Close();

                    // A cancel during the chunk loop is reported as a user cancel, not as an
                    // error.
                    if (!sending)
                    {
                        ok = false;
                        userCanceled = true;
                    }
                    else
                    {
                        // The response body is read to the end and discarded. Success means only
                        // that GetResponse returned, since HttpWebRequest throws a WebException
                        // for error status codes, which the catch below reports.
                        response = (HttpWebResponse)request.GetResponse();

                        responseStream = response.GetResponseStream();
                        responseReader = new StreamReader(responseStream);
                        responseReader.ReadToEnd();
                    }
                }
                catch (Exception exc)
                {
                    // Connection, write and response failures all end here with ok false, followed
                    // by SendComplete's generic error message.
                    ok = false;
                    MessageBox.Show(exc.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    // Releases every stream and the response whichever way the try block ended.
                    // The memory stream may already be closed by then.
                    if (memStream != null)
                    {
                        memStream.Close();
                    }
                    if (tmpPostStream != null)
                    {
                        tmpPostStream.Close();
                    }
                    if (responseReader != null)
                    {
                        responseReader.Close();
                    }
                    if (responseStream != null)
                    {
                        responseStream.Close();
                    }
                    if (response != null)
                    {
                        response.Close();
                    }
                }
            }

            // The worker restores the UI, then blocks in Invoke until SendComplete's message boxes
            // are dismissed on the UI thread.
            updateUISendEnd();
            SetBoolDelegate sbd = new SetBoolDelegate(SendComplete);
            this.Invoke(sbd, new object[] { ok, userCanceled });
        }

        /// <summary>
        /// Each part opens with its own CRLF, two dashes and boundary line, then a
        /// Content-Disposition header, a blank line and the value. The value is percent-escaped
        /// with Uri.EscapeUriString, so the server must unescape it, and a null value throws into
        /// SendPostCard's catch.
        /// </summary>
        private void WriteFormItem(Stream memStream, string boundary, string key, string value)
        {
            string item = "\r\n--" + boundary + "\r\n" +
                "Content-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";
            string formItem = string.Format(item, key, Uri.EscapeUriString(value));
            byte[] formItemBytes = System.Text.Encoding.UTF8.GetBytes(formItem);
            memStream.Write(formItemBytes, 0, formItemBytes.Length);
        }

        /// <summary>
        /// Toggles both top menus and the five card and send buttons together. The Cancel button is
        /// handled separately by the send UI methods.
        /// </summary>
        private void EnableDisableButtons(bool enabled)
        {
            menuPostino.Enabled = enabled;
            MenuEdit.Enabled = enabled;
            btnPhoto.Enabled = enabled;
            btnMessage.Enabled = enabled;
            btnSignature.Enabled = enabled;
            btnAddress.Enabled = enabled;
            btnSend.Enabled = enabled;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Loads AppConfig.xml, makes sure the temp folder exists, sets the button images, closes
        /// the splash and computes displayRatio. If any step throws, the app shows an error and
        /// exits, because every other handler depends on config.
        /// </summary>
        private void Postino_Load(object sender, System.EventArgs e)
        {
            try
            {
                // AppConfig.xml is looked up in the folder of the running assembly. CodeBase may be a
                // file: URI, so its local path is taken.
                string path = new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath;
                string exeFolder = System.IO.Path.GetDirectoryName(path);
                config = AppConfig.LoadFromFile(System.IO.Path.Combine(exeFolder, "AppConfig.xml"));

                // File.Exists returns false for a folder, so CreateDirectory runs on each start,
                // and it does nothing when the folder already exists.
                if (!System.IO.File.Exists(config.TempPath))
                {
                    System.IO.Directory.CreateDirectory(config.TempPath);
                }

                RefreshStatusIcons();
                btnSend.BackgroundImage = ilButtons.Images[16];
                btnSend.ActiveBackgroundImage = ilButtons.Images[17];
                splashScreen.Dispose();
                // 240 is the designed client width, so a form 480 pixels wide gives a ratio of 2.
                displayRatio = (double)this.Width / 240;
                Cursor.Current = Cursors.Default;
                Cursor.Hide();
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to read configuration file.", "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Application.Exit();
            }
        }

        /// <summary>
        /// The photo editor gets the shared config. Only an OK result takes back its config, saves
        /// it and refreshes the icons. Running out of memory gets its own message, separate from
        /// other errors.
        /// </summary>
        private void btnPhoto_Click(object sender, System.EventArgs e)
        {
            try
            {
                PhotoEditor photoEdit = new PhotoEditor();
                photoEdit.config = config;
                DialogResult result = photoEdit.ShowDialog();
                if (result == DialogResult.OK)
                {
                    config = photoEdit.config;
                    config.Save();
                    RefreshStatusIcons();
                }
                photoEdit.Dispose();
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show("Your device has run out of memory. Close some app and try again.", "Out of memory",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same pattern as the photo button: on OK the edited config replaces the shared one, is
        /// saved, and the icons are refreshed.
        /// </summary>
        private void btnMessage_Click(object sender, System.EventArgs e)
        {
            try
            {
                MessageEditor messageEdit = new MessageEditor();
                messageEdit.config = config;
                DialogResult result = messageEdit.ShowDialog();
                if (result == DialogResult.OK)
                {
                    config = messageEdit.config;
                    config.Save();
                    RefreshStatusIcons();
                }
                messageEdit.Dispose();
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show("Your device has run out of memory. Close some app and try again.", "Out of memory",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// On OK only the icons are refreshed. Unlike the other editors, this handler neither takes
        /// back nor saves config.
        /// </summary>
        private void btnSignature_Click(object sender, System.EventArgs e)
        {
            try
            {
                SignatureEditor signEdit = new SignatureEditor();
                signEdit.config = config;
                DialogResult result = signEdit.ShowDialog();
                if (result == DialogResult.OK)
                {
                    RefreshStatusIcons();
                }
                signEdit.Dispose();
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show("Your device has run out of memory. Close some app and try again.", "Out of memory",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// After saving, it warns when Utility.AddressIsComplete rejects the address. The data is
        /// kept, but a physical send will be refused until the address is completed.
        /// </summary>
        private void btnAddress_Click(object sender, System.EventArgs e)
        {
            try
            {
                AddressEditor addressEdit = new AddressEditor();
                addressEdit.config = config;
                DialogResult result = addressEdit.ShowDialog();
                if (result == DialogResult.OK)
                {
                    config = addressEdit.config;
                    config.Save();

                    RefreshStatusIcons();

                    if (!Utility.AddressIsComplete(config.CardConfig))
                    {
                        MessageBox.Show("The address settings have been saved, but you will not be able to send " +
                            "the postcard until you provide at least one e-mail address or a full physical address.",
                            "Incomplete address", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                addressEdit.Dispose();
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show("Your device has run out of memory. Close some app and try again.", "Out of memory",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void miAbout_Click(object sender, System.EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
            aboutForm.Dispose();
        }

        /// <summary>
        /// Settings are taken back and saved only on OK. This handler has no try, so a save failure
        /// is not caught here.
        /// </summary>
        private void miSettings_Click(object sender, System.EventArgs e)
        {
            SettingsForm settingsForm = new SettingsForm();
            settingsForm.config = config;
            DialogResult result = settingsForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                config = settingsForm.config;
                config.Save();
            }
            settingsForm.Dispose();
        }

        private void miExit_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The stamps dialog's config is taken back whatever the dialog result, but it is not saved
        /// here.
        /// </summary>
        private void miStamps_Click(object sender, EventArgs e)
        {
            StampsForm stampsForm = new StampsForm();
            stampsForm.config = config;
            stampsForm.ShowDialog();
            config = stampsForm.config;
            stampsForm.Dispose();
        }

        /// <summary>
        /// The recents dialog gets the config, and nothing from it is taken back or saved.
        /// </summary>
        private void miRecents_Click(object sender, EventArgs e)
        {
            RecentsForm recentsForm = new RecentsForm();
            recentsForm.config = config;
            recentsForm.ShowDialog();
            recentsForm.Dispose();
        }

        /// <summary>
        /// Requires all four status flags. Physical cards also need a complete address, a
        /// successful stamp refresh and at least one stamp before the confirm dialog. E-cards only
        /// need a Yes/No confirmation. Any refusal returns before a thread starts.
        /// </summary>
        private void btnSend_Click(object sender, System.EventArgs e)
        {
            if (!(status[(int) CardElement.Photo] && status[(int) CardElement.Message] &&
                status[(int) CardElement.Signature] && status[(int) CardElement.Address]))
            {
                MessageBox.Show("You must complete all steps above before sending the card. " +
                    "They turn green when done. Please finish creating the card and try again.", "Card is incomplete",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                bool confirmed;

                if (config.CardConfig.Type == CardType.Physical)
                {
                    if (!Utility.AddressIsComplete(config.CardConfig))
                    {
                        MessageBox.Show("I am good, but not enough to guess who you want to send " +
                            "this card to.\n\nYou selected physical card delivery, but have not specified " +
                            "any physical address.\n\nPlease select a recipient contact first and " +
                            "then try again.", "Missing recipient", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    try
                    {
                        // Refreshes config.Stamps from the server before the count is checked. A
                        // connection failure aborts the send.
                        Utility.UpdateStamps(config);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show("Unable to connect to server.\n" + exc.Message, "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // With no stamps left, confirmed stays false, so nothing is sent and the
                    // card's current state is kept.
                    if (config.Stamps < 1)
                    {
                        MessageBox.Show("To send physical postcards you need stamps, and " +
                            "unfortunately right now you have none. Please buy at least one stamp and " +
                            "then try again. Alternatively, you can always send e-cards for free.\n\nNote: " +
                            "the card's state will be saved up to this point, so you will not have to start from " +
                            "scratch once you have the stamp(s).", "Stamp not available", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        confirmed = false;
                    }
                    else
                    {
                        ConfirmSendForm confirmSend = new ConfirmSendForm();
                        confirmSend.config = config;
                        DialogResult result = confirmSend.ShowDialog();
                        confirmed = result == DialogResult.OK;
                        confirmSend.Dispose();
                    }
                }
                else
                {
                    // The default button is No, so pressing enter does not send the card.
                    DialogResult result = MessageBox.Show("Confirm send?", "Warning",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    confirmed = result == DialogResult.Yes;
                }

                if (confirmed)
                {
                    try
                    {
                        // The send runs on its own thread so the UI can repaint and take a Cancel
                        // click. The worker disables the controls itself in updateUISendStart.
                        ThreadStart threadDelegate = new ThreadStart(SendPostCard);
                        Thread newThread = new Thread(threadDelegate);
                        newThread.Start();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Network error, unable to send postcard. Please try again.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// The designer starts the card buttons and the Postino menu disabled, so this is what
        /// first enables them. It skips that while the sending flag is set.
        /// </summary>
        private void Postino_Activated(object sender, System.EventArgs e)
        {
            if (!sending)
            {
                EnableDisableButtons(true);
            }
        }

        /// <summary>
        /// Clears all four parts in one try, so a failure skips the remaining clears. The icons are
        /// refreshed either way, so the status reflects what was actually cleared.
        /// </summary>
        private void miResetAll_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Reset card? If so, current photo, message, " +
                "signature and destination address will be deleted.", "Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                try
                {
                    ClearPhoto();
                    ClearMessage();
                    ClearSignature();
                    ClearAddress();
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to reset card.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                RefreshStatusIcons();
            }
        }

        /// <summary>
        /// After a Yes, it clears only the photo and refreshes the icons even if deleting the file
        /// failed.
        /// </summary>
        private void miResetPhoto_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Delete current photo?", "Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                try
                {
                    ClearPhoto();
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to delete current photo.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                RefreshStatusIcons();
            }
        }

        /// <summary>
        /// After a Yes, it clears only the message and then refreshes the status and icons.
        /// </summary>
        private void miResetMessage_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Delete current message?", "Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                try
                {
                    ClearMessage();
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to delete current message.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                RefreshStatusIcons();
            }
        }

        /// <summary>
        /// After a Yes, it deletes the temp signature and refreshes the icons whether or not the
        /// deletion succeeded.
        /// </summary>
        private void miResetSignature_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Delete current signature?", "Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                try
                {
                    ClearSignature();
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to delete current signature.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                RefreshStatusIcons();
            }
        }

        /// <summary>
        /// After a Yes, it blanks all recipient fields and then refreshes the icons.
        /// </summary>
        private void miResetAddress_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Delete current address?", "Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                try
                {
                    ClearAddress();
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to delete current address.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                RefreshStatusIcons();
            }
        }

        /// <summary>
        /// Runs each time the Edit menu opens. Each reset item is enabled only when its part
        /// exists, and Reset all is enabled when any part exists.
        /// </summary>
        private void MenuEdit_Popup(object sender, EventArgs e)
        {
            miResetPhoto.Enabled = status[(int)CardElement.Photo];
            miResetMessage.Enabled = status[(int)CardElement.Message];
            miResetSignature.Enabled = status[(int)CardElement.Signature];
            miResetAddress.Enabled = status[(int)CardElement.Address];
            miResetAll.Enabled = status[(int)CardElement.Photo] || status[(int)CardElement.Message] ||
                status[(int)CardElement.Signature] || status[(int)CardElement.Address];
        }

        /// <summary>
        /// Only clears the flag. The worker notices it between 1024-byte photo reads, after the
        /// photo part, and between 4096-byte upload chunks, but not once it is waiting in
        /// GetResponse.
        /// </summary>
        private void btnCancelSend_Click(object sender, EventArgs e)
        {
            sending = false;
        }
        #endregion

        #region Windows Form Designer generated code
        /// Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer's component container along with the form.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It loads the 18 button images in index order, stacks the four card
        /// buttons 44 pixels apart above Send, and starts the buttons and Postino menu disabled
        /// until Activated.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Postino));
            this.ilButtons = new System.Windows.Forms.ImageList();
            this.btnPhoto = new OpenNETCF.Windows.Forms.Button2();
            this.btnMessage = new OpenNETCF.Windows.Forms.Button2();
            this.btnSignature = new OpenNETCF.Windows.Forms.Button2();
            this.btnAddress = new OpenNETCF.Windows.Forms.Button2();
            this.MainMenuPostino = new System.Windows.Forms.MainMenu();
            this.menuPostino = new System.Windows.Forms.MenuItem();
            this.miStamps = new System.Windows.Forms.MenuItem();
            this.miRecents = new System.Windows.Forms.MenuItem();
            this.miSettings = new System.Windows.Forms.MenuItem();
            this.miAbout = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.MenuEdit = new System.Windows.Forms.MenuItem();
            this.miResetAll = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.miResetPhoto = new System.Windows.Forms.MenuItem();
            this.miResetMessage = new System.Windows.Forms.MenuItem();
            this.miResetSignature = new System.Windows.Forms.MenuItem();
            this.miResetAddress = new System.Windows.Forms.MenuItem();
            this.pbSend = new System.Windows.Forms.ProgressBar();
            this.lbSending = new System.Windows.Forms.Label();
            this.btnSend = new OpenNETCF.Windows.Forms.Button2();
            this.btnCancelSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ilButtons
            // 
            this.ilButtons.ImageSize = new System.Drawing.Size(225, 44);
            this.ilButtons.Images.Clear();
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource15"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource16"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource17"))));
            // 
            // btnPhoto
            // 
            this.btnPhoto.ActiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnPhoto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)203))), ((int)(((byte)210))), ((int)(((byte)216))));
            this.btnPhoto.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnPhoto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnPhoto.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnPhoto.Enabled = false;
            this.btnPhoto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPhoto.ImageAlign = OpenNETCF.Drawing.ContentAlignment2.MiddleLeft;
            this.btnPhoto.ImageList = this.ilButtons;
            this.btnPhoto.Location = new System.Drawing.Point(8, 7);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(225, 44);
            this.btnPhoto.TabIndex = 8;
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // btnMessage
            // 
            this.btnMessage.ActiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)203))), ((int)(((byte)210))), ((int)(((byte)216))));
            this.btnMessage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnMessage.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnMessage.Enabled = false;
            this.btnMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMessage.ImageAlign = OpenNETCF.Drawing.ContentAlignment2.MiddleLeft;
            this.btnMessage.ImageList = this.ilButtons;
            this.btnMessage.Location = new System.Drawing.Point(8, 51);
            this.btnMessage.Name = "btnMessage";
            this.btnMessage.Size = new System.Drawing.Size(225, 44);
            this.btnMessage.TabIndex = 16;
            this.btnMessage.Click += new System.EventHandler(this.btnMessage_Click);
            // 
            // btnSignature
            // 
            this.btnSignature.ActiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)203))), ((int)(((byte)210))), ((int)(((byte)216))));
            this.btnSignature.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnSignature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSignature.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnSignature.Enabled = false;
            this.btnSignature.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSignature.ImageAlign = OpenNETCF.Drawing.ContentAlignment2.MiddleLeft;
            this.btnSignature.ImageList = this.ilButtons;
            this.btnSignature.Location = new System.Drawing.Point(8, 95);
            this.btnSignature.Name = "btnSignature";
            this.btnSignature.Size = new System.Drawing.Size(225, 44);
            this.btnSignature.TabIndex = 17;
            this.btnSignature.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // btnAddress
            // 
            this.btnAddress.ActiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)203))), ((int)(((byte)210))), ((int)(((byte)216))));
            this.btnAddress.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnAddress.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnAddress.Enabled = false;
            this.btnAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddress.ImageAlign = OpenNETCF.Drawing.ContentAlignment2.MiddleLeft;
            this.btnAddress.ImageList = this.ilButtons;
            this.btnAddress.Location = new System.Drawing.Point(8, 139);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(225, 44);
            this.btnAddress.TabIndex = 18;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // MainMenuPostino
            // 
            this.MainMenuPostino.MenuItems.Add(this.menuPostino);
            this.MainMenuPostino.MenuItems.Add(this.MenuEdit);
            // 
            // menuPostino
            // 
            this.menuPostino.Enabled = false;
            this.menuPostino.MenuItems.Add(this.miStamps);
            this.menuPostino.MenuItems.Add(this.miRecents);
            this.menuPostino.MenuItems.Add(this.miSettings);
            this.menuPostino.MenuItems.Add(this.miAbout);
            this.menuPostino.MenuItems.Add(this.miExit);
            this.menuPostino.Text = "Postino";
            // 
            // miStamps
            // 
            this.miStamps.Text = "Stamps";
            this.miStamps.Click += new System.EventHandler(this.miStamps_Click);
            // 
            // miRecents
            // 
            this.miRecents.Text = "Recents";
            this.miRecents.Click += new System.EventHandler(this.miRecents_Click);
            // 
            // miSettings
            // 
            this.miSettings.Text = "Settings";
            this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
            // 
            // miAbout
            // 
            this.miAbout.Text = "About";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // miExit
            // 
            this.miExit.Text = "Exit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // MenuEdit
            // 
            this.MenuEdit.MenuItems.Add(this.miResetAll);
            this.MenuEdit.MenuItems.Add(this.menuItem3);
            this.MenuEdit.MenuItems.Add(this.miResetPhoto);
            this.MenuEdit.MenuItems.Add(this.miResetMessage);
            this.MenuEdit.MenuItems.Add(this.miResetSignature);
            this.MenuEdit.MenuItems.Add(this.miResetAddress);
            this.MenuEdit.Text = "Edit";
            this.MenuEdit.Popup += new System.EventHandler(this.MenuEdit_Popup);
            // 
            // miResetAll
            // 
            this.miResetAll.Text = "Reset all";
            this.miResetAll.Click += new System.EventHandler(this.miResetAll_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // miResetPhoto
            // 
            this.miResetPhoto.Text = "Reset photo";
            this.miResetPhoto.Click += new System.EventHandler(this.miResetPhoto_Click);
            // 
            // miResetMessage
            // 
            this.miResetMessage.Text = "Reset message";
            this.miResetMessage.Click += new System.EventHandler(this.miResetMessage_Click);
            // 
            // miResetSignature
            // 
            this.miResetSignature.Text = "Reset signature";
            this.miResetSignature.Click += new System.EventHandler(this.miResetSignature_Click);
            // 
            // miResetAddress
            // 
            this.miResetAddress.Text = "Reset address";
            this.miResetAddress.Click += new System.EventHandler(this.miResetAddress_Click);
            // 
            // pbSend
            // 
            this.pbSend.Location = new System.Drawing.Point(8, 245);
            this.pbSend.Name = "pbSend";
            this.pbSend.Size = new System.Drawing.Size(225, 20);
            this.pbSend.Visible = false;
            // 
            // lbSending
            // 
            this.lbSending.Location = new System.Drawing.Point(8, 227);
            this.lbSending.Name = "lbSending";
            this.lbSending.Size = new System.Drawing.Size(146, 16);
            this.lbSending.Text = "Sending postcard...";
            this.lbSending.Visible = false;
            // 
            // btnSend
            // 
            this.btnSend.ActiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)203))), ((int)(((byte)210))), ((int)(((byte)216))));
            this.btnSend.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnSend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSend.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)168))), ((int)(((byte)171))), ((int)(((byte)174))));
            this.btnSend.Enabled = false;
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSend.ImageAlign = OpenNETCF.Drawing.ContentAlignment2.MiddleLeft;
            this.btnSend.ImageList = this.ilButtons;
            this.btnSend.Location = new System.Drawing.Point(8, 203);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(225, 34);
            this.btnSend.TabIndex = 20;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancelSend
            // 
            this.btnCancelSend.BackColor = System.Drawing.Color.White;
            this.btnCancelSend.Enabled = false;
            this.btnCancelSend.Location = new System.Drawing.Point(161, 223);
            this.btnCancelSend.Name = "btnCancelSend";
            this.btnCancelSend.Size = new System.Drawing.Size(72, 20);
            this.btnCancelSend.TabIndex = 23;
            this.btnCancelSend.Text = "Cancel";
            this.btnCancelSend.Visible = false;
            this.btnCancelSend.Click += new System.EventHandler(this.btnCancelSend_Click);
            // 
            // Postino
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)203))), ((int)(((byte)210))), ((int)(((byte)216))));
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnCancelSend);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.pbSend);
            this.Controls.Add(this.btnAddress);
            this.Controls.Add(this.btnSignature);
            this.Controls.Add(this.btnMessage);
            this.Controls.Add(this.btnPhoto);
            this.Controls.Add(this.lbSending);
            this.Menu = this.MainMenuPostino;
            this.Name = "Postino";
            this.Text = "Postino";
            this.Load += new System.EventHandler(this.Postino_Load);
            this.Activated += new System.EventHandler(this.Postino_Activated);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
