// Stand-in for the engine (UnityEngine): not the engine itself, only what the plug-in calls. No
// GPU: a texture holds its size and its raw pixels.
using System;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB565
    }

    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }

        /// <summary>
        /// The pixels as the GPU would hold them.
        /// </summary>
        internal byte[] pixels = new byte[0];

        public byte[] GetRawTextureData()
        {
            return pixels;
        }
    }

    public class Texture2D : Texture
    {
        private byte[] loaded = new byte[0];

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// RGB565 takes two bytes a pixel; shorter data would be read past its end.
        /// </summary>
        public void LoadRawTextureData(byte[] data)
        {
            if (data.Length < width * height * 2)
            {
                throw new ArgumentException("LoadRawTextureData: not enough data provided (will result in overread).");
            }

            loaded = data;
        }

        /// <summary>
        /// Uploads the loaded pixels.
        /// </summary>
        public void Apply()
        {
            pixels = loaded;
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class Graphics
    {
        /// <summary>
        /// Copies the source's size and pixels into the render texture.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest)
        {
            dest.width = source.width;
            dest.height = source.height;
            dest.pixels = (byte[])source.pixels.Clone();
        }
    }
}
