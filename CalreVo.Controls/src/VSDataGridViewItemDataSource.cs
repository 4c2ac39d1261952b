/*
 * Describes one entry of a grid column's value list: a code object, a display label, an optional
 * image or image index, and a parent string. VsDataGridViewTextImageCell matches a cell value
 * against Code and draws either Image or the column's image list entry at ImageIndex.
 */
using System;
using System.Drawing;

namespace CalreVo.Controls
{
    public class VSDataGridViewItemDataSource
    {
        #region private var

        private string _strChaine;

        private object _oCode;

        private Image _imgImage;

        private string _strParent;

        /// <summary>
        /// Holds -1 when there is no image list entry; the cell then falls back to Image.
        /// </summary>
        private int _imgIndex;

        #endregion

        /// <summary>
        /// Codes, labels and parents start as empty strings rather than null, and the image index
        /// starts at -1.
        /// </summary>
        public VSDataGridViewItemDataSource()
        {
            _strChaine = string.Empty;
            _oCode = string.Empty;
            _imgImage = null;
            _strParent = string.Empty;
            _imgIndex = -1;
        }

        public VSDataGridViewItemDataSource(object p_strCode, string p_strLibelle)
            : this()
        {
            _strChaine = p_strLibelle;
            _oCode = p_strCode;
        }

        /// <summary>
        /// The image is taken by ref but only stored. A parent that is empty or only whitespace is
        /// ignored, so Parent stays an empty string.
        /// </summary>
        public VSDataGridViewItemDataSource(object p_strCode, string p_strLibelle, ref Image p_imgImage, string p_strParent = "", int p_imgIndex = -1)
            : this()
        {
            _strChaine = p_strLibelle;
            _oCode = p_strCode;
            _imgImage = p_imgImage;
            if (p_strParent.Trim().Length > 0) _strParent = p_strParent;
            _imgIndex = p_imgIndex;
        }

        #region property

        public string Libelle
        {
            get
            {
                return _strChaine;
            }
            set
            {
                _strChaine = value;
            }
        }

        public object Code
        {
            get
            {
                return _oCode;
            }
            set
            {
                _oCode = value;
            }
        }

        public Image Image
        {
            get
            {
                return _imgImage;
            }
            set
            {
                _imgImage = value;
            }
        }

        public string Parent
        {
            get
            {
                return _strParent;
            }
            set
            {
                _strParent = value;
            }
        }

        public int ImageIndex
        {
            get
            {
                return _imgIndex;
            }
            set
            {
                _imgIndex = value;
            }
        }

        #endregion

        /// <summary>
        /// Joins code and label with " - ", so code 5 and label "Red" give "5 - Red".
        /// </summary>
        public string ToString()
        {
            return _oCode.ToString() + " - " + _strChaine;
        }
    }
}
