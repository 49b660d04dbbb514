using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.Core
{
    public class MemDCTests
    {
        /// <summary>The preview strip: the memory DC is built, cleared, drawn by the image manager and shown as an image.</summary>
        [Fact]
        public void ThumbnailBufferIsDrawnAndShown()
        {
            var dc = new CBratadexMemDC();
            Assert.Equal(1, dc.CreateDCW(new Size(200, 100)));
            Assert.Equal(1, dc.CreateContents());
            var img = new Bitmap(60, 60);
            using (var g = Graphics.FromImage(img)) g.Clear(Color.Red);
            Assert.Equal(1, dc.AddImage(img));
            Assert.Equal(1, dc.DrawContents());
            var shown = (Bitmap)dc.CreateImage();
            Assert.Equal(new Size(200, 100), shown.Size);
            Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(199, 0).ToArgb());
            Assert.True(shown.GetPixel(30, 40).R > 100 && shown.GetPixel(30, 40).G == 0);
            dc.Dispose();
            Assert.Equal(0, dc.DcIsCreated());
        }

        /// <summary>Going forward slides the chosen thumbnail to the right end; from the strip's end it wraps back to the start.</summary>
        [Fact]
        public void SlideToLastBringsAnImageToTheRightEnd()
        {
            var dc = new CBratadexMemDC();
            dc.CreateDCW(new Size(756, 95));
            dc.CreateContents();
            for (int i = 0; i < 20; i++) dc.AddImage(new Bitmap(60, 60));
            dc.DrawContents();
            // Image 10 lies two slots of 84 past image 8, the last one in view.
            Assert.Equal(-168, dc.CalcSlideCXToLast(10));
            int nMin = dc.CalcFirstImageMinHPosition();
            dc.GetImageManger().SetStartPosition(new Point(nMin, 0));
            dc.DrawContents();
            Assert.Equal(-nMin, dc.CalcSlideCXToLast(0));
            dc.Dispose();
        }

        /// <summary>Contents loaded from a folder can be destroyed and loaded again from another folder.</summary>
        [Fact]
        public void DestroyedContentsLoadAgainFromAFolder()
        {
            string dir1 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "memdc-" + Guid.NewGuid().ToString("N"));
            string dir2 = dir1 + "-2";
            System.IO.Directory.CreateDirectory(dir1);
            System.IO.Directory.CreateDirectory(dir2);
            new Bitmap(60, 60).Save(System.IO.Path.Combine(dir1, "a.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            new Bitmap(60, 60).Save(System.IO.Path.Combine(dir2, "a.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            new Bitmap(60, 60).Save(System.IO.Path.Combine(dir2, "b.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            var dc = new CBratadexMemDC();
            dc.CreateDCW(new Size(300, 95));
            Assert.Equal(1, dc.CreateContents(dir1));
            dc.DestroyContents();
            Assert.Equal(1, dc.CreateContents(dir2));
            Assert.Equal(2, dc.GetImageManger().GetImageList().Count);
            Assert.Equal(1, dc.DrawContents());
            dc.Dispose();
            System.IO.Directory.Delete(dir1, true);
            System.IO.Directory.Delete(dir2, true);
        }

        /// <summary>The preview screen's strip builds its buffer when laid out and scrolls with its right button.</summary>
        [Fact]
        public void ThumbnailViewScrollsWithItsRightButton()
        {
            using (var view = new VELRINIX.FBSPROP0290_ThumbnailView())
            {
                view.Width = 800;
                view.InitImageList();
                for (int i = 0; i < 20; i++) view.AddImageListItem(new Bitmap(60, 60));
                Assert.Equal(1, view.RebuildMemImage());
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view.btnR, new object[] { EventArgs.Empty });
                Assert.True(view.GetImageManager().GetStartPosition().X < 0);
            }
        }
    }
}
