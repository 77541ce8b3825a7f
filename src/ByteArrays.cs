/*
 * Converts between images, byte arrays and serialized objects through in-memory streams: images
 * are saved as GIF bytes and read back from bytes, and a non-null object is turned into bytes with
 * BinaryFormatter, while null gives null.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace recrruit2
{
    class ByteArrays
    {
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            return ms.ToArray();
        }

        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            // The stream is left open because Image.FromStream needs it for as long as the image
            // is used.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            return Image.FromStream(ms);
        }
        public byte[] ObjectToByteArray(Object obj)
        {

            if (obj == null)
                return null;
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, obj);
            return ms.ToArray();
        }
    }

}
