/*
 * Holds one image record: a numeric id, a decimal ordering value, a WPF thumbnail and the raw
 * bytes of the original, each exposed through a plain get/set property with no checks.
 */
using System;
using System.Windows.Media.Imaging;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    public class ImagemWPF : IDisposable
    {
        #region "Variaveis"

        private long _id;
        private decimal _nuOrdem;
        private BitmapSource m_thumbnailImage0;
        private byte[] _byteOriginal;

        #endregion

        #region "Propriedades"


        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public decimal NuOrdem
        {
            get { return _nuOrdem; }
            set { _nuOrdem = value; }
        }

        public BitmapSource ThumbnailImage0
        {
            get { return m_thumbnailImage0; }
            set { m_thumbnailImage0 = value; }
        }

        public byte[] ByteOriginal
        {
            get { return _byteOriginal; }
            set { _byteOriginal = value; }
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Clears only the thumbnail reference, so afterwards ThumbnailImage0 returns null while
        /// Id, NuOrdem and ByteOriginal keep their values.
        /// </summary>
        public void Dispose()
        {
            m_thumbnailImage0 = null;
        }

        #endregion
    }

}
