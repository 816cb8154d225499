/*
 * Checks that the main form's embedded resources (a bitmap, the window icon and a serialized image
 * list) can be read back from the program assembly.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace IxroTia.Tests
{
    public class ResourcesTests
    {
        // The name ComponentResourceManager(typeof(frmMain6730)) looks up, read under Mono.
        [Fact]
        public void FormResourcesLoad()
        {
            ResourceManager rm = new ResourceManager("IxroTia.frmMain6730", typeof(gFunction.Reg).Assembly);
            Assert.IsType<Bitmap>(rm.GetObject("tmHome.Image"));
            Assert.IsType<Icon>(rm.GetObject("$this.Icon"));
            ImageList il = new ImageList();
            // Assigning ImageStream to an ImageList is what deserializes the stream, and the count
            // of 12 confirms every image came back.
            il.ImageStream = (ImageListStreamer)rm.GetObject("imageList2.ImageStream");
            Assert.Equal(12, il.Images.Count);
        }
    }
}
