/*
 * Keeps an assembly and a graphics device beside the assets that the ContentManager base loads,
 * each in a field that its property reads and writes without checks; Close sets both to null and
 * does nothing else, so assets already loaded stay with the base.
 */
using System;
using System.Reflection;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace LoveBirds
{
    /// <summary>
    /// The assembly and graphics device that the content manager keeps beside its loaded assets.
    /// </summary>
    public partial class ContentBackup : ContentManager
    {
        Assembly m_assembly;
        GraphicsDevice m_graphicsDevice;

        public Assembly ContentAssembly
        {
            get
            {
                return m_assembly;
            }
            set
            {
                m_assembly = value;
            }
        }

        public GraphicsDevice GraphicsDevice
        {
            get
            {
                return m_graphicsDevice;
            }
            set
            {
                m_graphicsDevice = value;
            }
        }


        public void Close()
        {
            m_assembly = null;
            m_graphicsDevice = null;
        }
    }
}
