/*
 * Shows images in a grid column whose cell values are file paths. Each path is loaded once from
 * disk into a shared static cache, and the cached image becomes the cell's displayed value.
 * Formatting a cell triggers the load, so images appear as rows paint.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace EvmeNia.CompoundControls
{
  public class StringImageColumn : DataGridViewImageColumn
  {
    public StringImageColumn()
    {
      this.CellTemplate = new CustomImageCell();
      this.ValueType = typeof(string);
    }

  }

  public class CustomImageCell : DataGridViewImageCell
    {
    
        /// <summary>
        /// The cache is static, so all cells share it, keyed by the exact path string.
        /// </summary>
        static Dictionary<string, Image> dotImages = new Dictionary<string, Image>();
        public static Dictionary<string, Image> Images { get { return dotImages; } }

        public CustomImageCell() : base()
        {
            this.ValueType = typeof(int);
        }

        protected override object GetFormattedValue(
            object value, 
            int rowIndex, 
            ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, 
            TypeConverter formattedValueTypeConverter, 
            DataGridViewDataErrorContexts context)
        {
            //check for image names
            if (value == null || value.GetType() != typeof(string))
            {
                // Null or non-string values show no image instead of throwing.
                return null;
            }

            LoadImage(value);

            Image image;
            return dotImages.TryGetValue((string)value, out image) ? image : null;
            
        }

        public static void LoadImage(object value)
        {
            //check for loading
            if (!dotImages.ContainsKey((string)value))
            {
                string s = (string)value;
                // An empty path is never cached, so loading is skipped on every call.
                if (s != string.Empty)
                {
                    // Any load error is swallowed and nothing is cached, so the path is retried on
                    // the next format.
                    try
                    {
                      
                        //pre-load the selected image
                        Image tile = Image.FromFile(s);
                        dotImages[(string)value] = tile;
                        // This runs only after a path's first successful load.
                        SubmittoAccountant r = new SubmittoAccountant();
                        r.fillgrid();
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

        }

        public override object DefaultNewRowValue
        {
            get
            {
                // An int 0 fails the string check in GetFormattedValue, so new rows show no image.
                return 0;
            }
        }

    }

   
}
