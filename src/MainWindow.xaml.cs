/*
 * Drives a batch picture run from the main window: the user picks source files and a destination
 * folder, chooses a mode, sizes, interpolation, smoothing and an optional watermark, then starts.
 * btnStart_Click checks the input, freezes it in a DoParameter, queues the paths and shows the
 * first picture while sbSize plays. Each time the animation completes, Do hands the current path
 * to ImageHelper.Thumbnail, appends the returned picture as a thumbnail and steps the progress
 * bar, then InitImageMain dequeues the next path and restarts the animation until the queue is
 * empty. The queue, currentImgUrl, para and isRunning are shared by these handlers, which all run
 * on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using PictureTailor.Database;
using System.IO;


namespace PictureTailor
{
    public partial class MainWindow : Window
    {
        #region Fields 

        /// <summary>
        /// Null after a cancelled dialog; btnStart_Click rebuilds the queue from it on every start.
        /// </summary>
        private string[] sorImage = null; // the collection you select;
        private Storyboard sbSize = new Storyboard();  //when showing image you selected,the storyboard that do some animation on the image
        /// <summary>
        /// Also the path Do reads when the animation finishes, so it must stay unchanged from the
        /// animation starting until Do runs.
        /// </summary>
        private string currentImgUrl = string.Empty; // image url now showing;
        private Queue<string> queue = new Queue<string>();  //origin image queue
        private BitmapImage currentImg = null;  //image now showing;
        private DoParameter para = null;    //cache the parameter you selected,it is the parameter will be used when scaling;
        private bool isRunning = false; // flag that shows whether start to tailor;
        /// <summary>
        /// Loaded once in the constructor and restored by scrolls_MouseLeave after a hover has
        /// replaced the background with a thumbnail.
        /// </summary>
        private BitmapImage bgImg = null;

        #endregion Fields 

        #region Constructors (1) 

        public MainWindow()
        {
            InitializeComponent();
            InitStoryboard();
            InitData();
            // Completed drives the whole run loop: every finished animation processes one picture
            // and starts the next.
            sbSize.Completed+=new EventHandler(sbSize_Completed);
            txtWatermark.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            txtDestination.Text = Environment.CurrentDirectory;

            // Assigns right to left, so Total is set to 0 first and the bar reads 0/0 until files
            // are chosen.
            ucProgressBar1.Value = ucProgressBar1.Total = 0;

            // Kept in bgImg so the same instance can later be compared by reference and put back.
            bgImg = new BitmapImage(new Uri("Image/bg.png",UriKind.RelativeOrAbsolute));
            imgBG.ImageSource = bgImg;
        }

        #endregion Constructors 
        #region Methods (13) 

        // Private Methods (13) 
        #region Initial-Animation(Dofunction)


        private void InitData()
        {
            // Index 0 of the mode list is WH and index 2 of the interpolation list is High; what
            // index 2 of the smoothing list holds depends on SmoothingModeData.
            cbbDoType.ItemsSource = TailorTypeData.GetTailorTypes();
            cbbDoType.DisplayMemberPath = "Text";
            cbbDoType.SelectedIndex = 0;

            cbbInterpolationMode.ItemsSource = InterpolationModeData.GetInterpolationModes();
            cbbInterpolationMode.DisplayMemberPath = "Text";
            cbbInterpolationMode.SelectedIndex = 2;

            cbbSmoothingMode.ItemsSource = SmoothingModeData.GetSmoothingModes();
            cbbSmoothingMode.DisplayMemberPath = "Text";
            cbbSmoothingMode.SelectedIndex = 2;
        }

        private void InitStoryboard()
        {
            // All four animations last one second and use FillBehavior.Stop, so when the
            // storyboard ends imgMain snaps back to its base scale, offset and opacity, ready for
            // the next picture.
            DoubleAnimation daX = new DoubleAnimation()
            {
                From = 1,
                To = 0,
                Duration = new Duration(TimeSpan.FromSeconds(1)),
                FillBehavior = FillBehavior.Stop
            };
            sbSize.Children.Add(daX);
            Storyboard.SetTarget(daX, imgMain);
            // The paths assume imgMain's RenderTransform is a TransformGroup with a ScaleTransform
            // at index 0 and a TranslateTransform at index 2; if the XAML changes that layout, the
            // paths no longer resolve when the storyboard begins.
            Storyboard.SetTargetProperty(daX, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)"));

            DoubleAnimation daY = new DoubleAnimation()
            {
                From = 1,
                To = 0,
                Duration = new Duration(TimeSpan.FromSeconds(1)),
                FillBehavior = FillBehavior.Stop
            };
            sbSize.Children.Add(daY);
            Storyboard.SetTarget(daY, imgMain);
            Storyboard.SetTargetProperty(daY, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleY)"));

            // No From, so the move starts at the current Y and slides the picture down to 280
            // while it shrinks.
            DoubleAnimation daTY = new DoubleAnimation()
            {
                To = 280,
                Duration = new Duration(TimeSpan.FromSeconds(1)),
                FillBehavior = FillBehavior.Stop
            };
            sbSize.Children.Add(daTY);
            Storyboard.SetTarget(daTY, imgMain);
            Storyboard.SetTargetProperty(daTY, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[2].(TranslateTransform.Y)"));

            // Opacity rises from 0 to 1 over the same second as the shrink and the slide.
            DoubleAnimation daO = new DoubleAnimation()
            {
                From = 0,
                To = 1,
                Duration = new Duration(TimeSpan.FromSeconds(1)),
                FillBehavior = FillBehavior.Stop
            };
            sbSize.Children.Add(daO);
            Storyboard.SetTarget(daO, imgMain);
            Storyboard.SetTargetProperty(daO, new PropertyPath(UIElement.OpacityProperty));
        } 
        #endregion

        private void btnSource_Click(object sender, RoutedEventArgs e)
        {

            // On a cancelled dialog only this field changes; txtSource, the queue and the progress
            // bar keep their earlier values.
            sorImage = null;
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Multiselect = true;
            dlg.Filter = "图片文件(*.jpg *.gif *.png)|*.jpg;*.gif;*.png|All Files (*.*)|*.*";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sorImage = dlg.FileNames;
            }
            else
            {
                sorImage = null;
            }
            if (sorImage != null)
            {
                StringBuilder sbFiles = new StringBuilder();
                foreach (string img in sorImage)
                {
                    // Each path gets a trailing semicolon, e.g. a.jpg and b.png give a.jpg;b.png;.
                    sbFiles.Append(img + ";");
                    // Paths queued here are discarded when btnStart_Click clears and refills the
                    // queue from sorImage.
                    queue.Enqueue(img);
                }
                txtSource.Text = sbFiles.ToString();
                ucProgressBar1.Total = sorImage.Length;
                ucProgressBar1.Value = 0;
                spnlView.Children.Clear();
            }
        }

        private void btnDestination_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtDestination.Text = dlg.SelectedPath;
            }
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilding the queue on each start lets a finished run be repeated with the same
            // files and drops entries left by earlier dialogs.
            if (sorImage != null && sorImage.Length > 0)
            {
                ucProgressBar1.Total = sorImage.Length;
                ucProgressBar1.Value = 0;
                spnlView.Children.Clear();
                queue.Clear();
                foreach (string img in sorImage)
                {
                    queue.Enqueue(img);
                }
            }

            // The queue can only be empty here when no files are chosen, since it was just
            // refilled from sorImage.
            if (sorImage == null || queue.Count <= 0)
            {
                MessageBox.Show("请选择图片资源文件", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return ;
            }
            if (sorImage != null && sorImage.Length > 0 && queue.Count > 0)
            {
                // The trimmed text is checked here and also stored in para, so spaces around the
                // typed path do not matter.
                if (!Directory.Exists(txtDestination.Text.Trim()))
                {
                    MessageBox.Show("储存路径找到不" + txtDestination.Text + "，请重新选择", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                //check parameter 
                int width = 0, height = 0;
                string emsg = string.Empty;
                TailorTypeItem mode = (TailorTypeItem)cbbDoType.SelectedItem;
                // Only the sizes needed by the chosen mode are read; the others stay 0. A size that
                // is not a positive whole number is named in the message like a missing one.
                switch (mode.Key)
                {
                        //指定宽高
                    case "WH":
                        // Example: WH with width 300 and an empty height gives the message part "
                        // Height " and the run stops; with 300 and 200 both parse and emsg stays
                        // empty.
                        if (string.IsNullOrEmpty(txtWidth.Text.Trim()))
                        {
                            emsg += " Width ";
                        }
                        else if (!int.TryParse(txtWidth.Text.Trim(), out width) || width <= 0)
                        {
                            emsg += " Width ";
                        }
                        if (string.IsNullOrEmpty(txtHight.Text.Trim()))
                        {
                            emsg += " Height ";
                        }
                        else if (!int.TryParse(txtHight.Text.Trim(), out height) || height <= 0)
                        {
                            emsg += " Height ";
                        }
                        break;
                        //：指定宽，高等比缩小
                    case "W":
                        // For W, height stays 0 in para, e.g. width 300 gives Width 300 and Height
                        // 0.
                        if (string.IsNullOrEmpty(txtWidth.Text.Trim()))
                        {
                            emsg += " Width ";
                        }
                        else if (!int.TryParse(txtWidth.Text.Trim(), out width) || width <= 0)
                        {
                            emsg += " Width ";
                        }
                        break;
                        //：指定高，宽等比缩小
                    case "H":
                        // For H, width stays 0 in para, e.g. height 200 gives Width 0 and Height
                        // 200.
                        if (string.IsNullOrEmpty(txtHight.Text.Trim()))
                        {
                            emsg += " Height ";
                        }
                        else if (!int.TryParse(txtHight.Text.Trim(), out height) || height <= 0)
                        {
                            emsg += " Height ";
                        }
                        break;
                    //："Cut"):指定宽高，等比缩小,再剪切
                    case "Cut":
                        // Cut checks the same two boxes as WH; in this method the two modes differ
                        // only in the Key passed on to ImageHelper.Thumbnail.
                        if (string.IsNullOrEmpty(txtWidth.Text.Trim()))
                        {
                            emsg += " Width ";
                        }
                        else if (!int.TryParse(txtWidth.Text.Trim(), out width) || width <= 0)
                        {
                            emsg += " Width ";
                        }
                        if (string.IsNullOrEmpty(txtHight.Text.Trim()))
                        {
                            emsg += " Height ";
                        }
                        else if (!int.TryParse(txtHight.Text.Trim(), out height) || height <= 0)
                        {
                            emsg += " Height ";
                        }
                        break;
                }
                if (!string.IsNullOrEmpty(emsg))
                {
                    MessageBox.Show(string.Format("请填写值：{0}", emsg), "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // The item keys are enum values stored as int, cast back below to the
                // System.Drawing types Thumbnail takes.
                InterpolationModeItem interModeItem = cbbInterpolationMode.SelectedItem as InterpolationModeItem;
                SmoothingModeItem smoothingModeItem = cbbSmoothingMode.SelectedItem as SmoothingModeItem;
                // Captured once per start, so later edits to the form do not affect pictures still
                // in the queue. Watermark is the trimmed text only when the box is ticked and the
                // text is not blank, otherwise empty.
                para = new DoParameter()
                {
                    IsRename = rbtnRename.IsChecked.Value,
                    Width = width,
                    Height = height,
                    Mode = mode.Key,
                    Interpolation = (System.Drawing.Drawing2D.InterpolationMode)interModeItem.Key,
                    Smoothing = (System.Drawing.Drawing2D.SmoothingMode)smoothingModeItem.Key,
                    DestinationPath = txtDestination.Text.Trim(),

                    Watermark = chkWatermark.IsChecked.Value && !string.IsNullOrEmpty(txtWatermark.Text.Trim()) ? txtWatermark.Text.Trim() : "",
                };

                ucProgressBar1.Value = 0;

                // The first picture is taken off the queue here, so InitImageMain continues from
                // the second.
                currentImgUrl = queue.Dequeue();
                currentImg = ImageHelper.CreateBitmapImage(currentImgUrl);

                // Invoke returns only after the delegate has run, so the picture is in place
                // before the storyboard begins.
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new EventHandler((object o1, EventArgs e1) =>
                {
                    imgMain.Source = currentImg;
                }), null, null);

                // isRunning lets InitImageMain keep pulling from the queue; it is cleared when the
                // queue runs out.
                isRunning = true;
                // Disabled so a second click cannot start a parallel loop, nor a new choice of
                // files join the running queue, while the animation runs.
                btnStart.IsEnabled = false;
                btnSource.IsEnabled = false;
                sbSize.Begin();
            }
        }

        /// <summary>
        /// Order matters: StartDo processes currentImgUrl before InitImageMain replaces it with the
        /// next queued path; with the calls swapped, the current picture would be skipped.
        /// </summary>
        private void sbSize_Completed(object sender, EventArgs e)
        {
            StartDo();
            InitImageMain();
        }

        private void InitImageMain()
        {
            // Either an empty queue or a cleared isRunning ends the run, clears the view and
            // re-enables the buttons.
            if (queue.Count > 0 && isRunning)
            {
                currentImgUrl = queue.Dequeue();
                currentImg = ImageHelper.CreateBitmapImage(currentImgUrl);
                imgMain.Source = currentImg;
                // imgMain keeps its own reference through Source, so clearing the field does not
                // remove the picture from view.
                currentImg = null;

                // BeginInvoke queues the restart, so the next animation begins after the current
                // Completed handler has returned rather than inside it.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new EventHandler((object o1, EventArgs e1) =>
                {
                    sbSize.Begin();
                }), null, null);
            }
            else
            {
                imgMain.Source = null;
                isRunning = false;
                btnStart.IsEnabled = true;
                btnSource.IsEnabled = true;
            }

        }

        private void StartDo()
        {
            // Uses the para captured at start, not the current form values.
            Do(para);
        }

        private void Do(DoParameter para)
        {
            //do some tailor
            if (File.Exists(currentImgUrl))
            {
                // A path that no longer exists is skipped with no thumbnail and no progress step,
                // so the bar can end below its total, e.g. 9/10. DoEvents lets pending Windows
                // Forms messages run before the work.
                System.Windows.Forms.Application.DoEvents();

                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new EventHandler((object o1, EventArgs e1) =>
                {
                    // The output keeps the source file name in the destination folder, e.g. C:\out
                    // and D:\pics\a.jpg give C:\out\a.jpg; IsRename is passed along for Thumbnail
                    // to act on, and the returned picture becomes the thumbnail.
                    BitmapImage img = ImageHelper.Thumbnail(currentImgUrl, System.IO.Path.Combine(para.DestinationPath, System.IO.Path.GetFileName(currentImgUrl)), para.IsRename, para.Width, para.Height, para.Mode, para.Interpolation, para.Smoothing, para.Watermark);
                    // One step per processed picture, so Value reaches Total only when every
                    // queued file existed.
                    ucProgressBar1.Value += 1;

                    // Thumbnails are a fixed 120 by 90 with 5 units of space on each side,
                    // appended in the order processed.
                    Image image = new Image();
                    image.SetValue(Image.SourceProperty, img);
                    image.Height = 90;
                    image.Width = 120;
                    image.Margin = new Thickness(5, 0, 5, 0);

                    // The same yellow shadow that imgList_MouseLeave restores after a hover.
                    DropShadowEffect effect = new DropShadowEffect();
                    effect.BlurRadius = 3;
                    effect.ShadowDepth = 4;
                    effect.Color = Color.FromRgb(0xda, 0xd6, 0x72);
                    image.Effect = effect;

                    image.MouseEnter += new System.Windows.Input.MouseEventHandler(imgList_MouseEnter);
                    image.MouseLeave+=new System.Windows.Input.MouseEventHandler(imgList_MouseLeave);
                    
                    spnlView.Children.Add(image);

                    img = null;
                }), null, null);
                currentImg = null;
            }

        }



        /// <summary>
        /// Restores the resting shadow given in Do; the background picture stays until the pointer
        /// leaves the scroll area.
        /// </summary>
        private void imgList_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Image image = (Image)sender;
            DropShadowEffect effect = new DropShadowEffect();
            effect.BlurRadius = 3;
            effect.ShadowDepth = 4;
            effect.Color = Color.FromRgb(0xda, 0xd6, 0x72);
            image.Effect = effect;
          
        }

        /// <summary>
        /// Marks the hovered thumbnail with a red shadow and shows its picture as the window
        /// background.
        /// </summary>
        private void imgList_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Image image = (Image)sender;
            DropShadowEffect effect = new DropShadowEffect();
            effect.BlurRadius = 3;
            effect.ShadowDepth = 4;
            effect.Color = Color.FromRgb(0xff, 0x00, 0x00);
            image.Effect = effect;
            imgBG.ImageSource = image.Source;
        }

       

        private void chkWatermark_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Reference compare against the cached bgImg, so the background is reset only when a hover
        /// has replaced it.
        /// </summary>
        private void scrolls_MouseLeave(object sender, MouseEventArgs e)
        {
            if (imgBG.ImageSource != bgImg)
            {
                imgBG.ImageSource =bgImg;
            }
        }


    } 
        #endregion Methods 
}
