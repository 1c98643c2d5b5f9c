/*
 * A ContentManager that remembers each texture, font and song it loads, keyed by asset name, so
 * that they can be reloaded in place later. Every Load* call goes through the base Load and
 * records the first result for each name. ReloadAssets reloads all three kinds on request. The
 * overridden ReloadGraphicsAssets runs the base reload and then reloads the recorded textures.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
namespace LoveBirds
{
    public partial class ContentBackup : ContentManager
    {
        public ContentBackup(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public ContentBackup(IServiceProvider serviceProvider, string rootDirectory)
            : base(serviceProvider,rootDirectory)
        {
        }

        /// <summary>
        /// Each map keeps the first object loaded under a name. Reloading fills that same object
        /// again rather than replacing the entry.
        /// </summary>
        private Dictionary<string, Texture2D> m_textures = new Dictionary<string, Texture2D>();
        private Dictionary<string, SpriteFont> m_spriteFonts = new Dictionary<string, SpriteFont>();
        private Dictionary<string, Song> m_songs = new Dictionary<string, Song>();

        public Texture2D LoadTexture(string assetName)
        {
            Texture2D texture = Load<Texture2D>(assetName);
            // A repeated name is not added again. The caller still receives whatever Load
            // returned.
            if (!m_textures.ContainsKey(assetName))
            {
                m_textures.Add(assetName, texture);
            }
            return texture;
        }

        public SpriteFont LoadFont(string assetName)
        {
            SpriteFont spriteFont = Load<SpriteFont>(assetName);
            if (!m_spriteFonts.ContainsKey(assetName))
            {
                m_spriteFonts.Add(assetName, spriteFont);
            }
            return spriteFont;
        }

        public Song LoadSong(string assetName)
        {
            Song songAsset = Load<Song>(assetName);
            if (!m_songs.ContainsKey(assetName))
            {
                m_songs.Add(assetName, songAsset);
            }
            return songAsset;
        }

        public void ReloadAssets()
        {
            foreach (KeyValuePair<string, Texture2D> item in m_textures)
            {
                // Null entries are skipped, so ReloadAsset is only handed an existing object.
                if (item.Value != null)
                {
                    ReloadAsset(item.Key, item.Value);
                }
            }
            foreach (KeyValuePair<string, SpriteFont> item in m_spriteFonts)
            {
                if (item.Value != null)
                {
                    ReloadAsset(item.Key, item.Value);
                }
            }
            foreach (KeyValuePair<string, Song> item in m_songs)
            {
                if (item.Value != null)
                {
                    ReloadAsset(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Only textures are reloaded after the base reload here. Fonts and songs are reloaded only
        /// through ReloadAssets.
        /// </summary>
        protected override void ReloadGraphicsAssets()
        {
            base.ReloadGraphicsAssets();
            foreach (KeyValuePair<string, Texture2D> item in m_textures)
            {
                if (item.Value != null)
                {
                    ReloadAsset(item.Key, item.Value);
                }
            }
        }
    }
}
