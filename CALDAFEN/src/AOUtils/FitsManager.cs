/*
 * Writes a 2-D image to a FITS file with exposure, pixel size, binning and camera keywords, and
 * reads one back only if those keywords match the caller's current settings. SaveFit reshapes the
 * input into jagged rows before handing it to the FITS library. LoadFit checks the header of the
 * first HDU, then flattens its rows into a single row-major 1-D double array.
 */
using System;
using System.IO;
using nom.tam;
using nom.tam.fits;
using nom.tam.util;

namespace AOUtils
{
    public class FitsManager
    {

        public FitsManager()
        { 
        
        }
        public static bool SaveFit(Array image, string path, double exposureTime, int binX, int binY, double pxSizeX, double pxSizeY, double aoTemp, string cameraType)
        {
            int l = 0;
            int line = 0;
            // Height is the first dimension and width the last; foreach walks a rectangular array
            // in row-major order, so each run of width values fills one row. For a 2x3 image,
            // values 0-2 go to row 0 and 3-5 to row 1. Each element is unboxed as double, so the
            // array must hold doubles.
            int height = image.GetLength(0);
            int width = image.GetLength(image.Rank-1);
            double[][] outImage = new double[height][];
            foreach (double val in image)
            {
                if (l == 0)
                {
                    outImage[line] = new double[width];
                }
                outImage[line][l] = val;
                l++;

                if (l == width)
                {
                    line++;
                    l = 0;
                }
            }

            Fits f= new Fits();
            var imHDU = (ImageHDU)Fits.MakeHDU(outImage);
            Header h = imHDU.Header;
            
            //exposure time is in milliseconds, in a fits file, it must be in seconds
            h.AddValue("DATE_OBS", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), "Date"); 
            h.AddValue("EXPTIME", exposureTime / 1000.0, "Exposure time in seconds");
            h.AddValue("EXPOSURE", exposureTime / 1000.0, "Exposure time in seconds");
            h.AddValue("XPIXSZ", pxSizeX, "Pixel Width in microns (after binning)");
            h.AddValue("YPIXSZ", pxSizeY, "Pixel Height in microns (after binning)");
            h.AddValue("XBINNING", binX, "Binning factor in width");
            h.AddValue("YBINNING", binY, "Binning factor in height");
            // The image type is always written as a dark frame, whatever the caller saved.
            h.AddValue("IMAGTYP", "Dark Frame", "Type of image");
            h.AddValue("SWCREATE", "SteadyStar", "Name of the software that created the image");
            h.AddValue("INSTRUME", cameraType, "Camera used");
            
           
            f.AddHDU(imHDU);

            BufferedFile bF = new BufferedFile(path, FileAccess.ReadWrite, FileShare.ReadWrite);
            f.Write(bF);
            bF.Flush();
            bF.Close();

            // Returns true whenever it gets here; write errors surface as exceptions instead.
            return true;
        }
        public static Array LoadFit(string path, double exposureTime, int binX, int binY, double pxSizeX, double pxSizeY, double aoTemp, string cameraType)
        {
            Fits f = new Fits(path);
            
            BasicHDU[] hdus= f.Read();

            if (f.NumberOfHDUs==0)
            {
                throw new Exception("Invalid file");
            }

            // EXPOSURE is stored in seconds; scaling back to milliseconds and rounding turns 2.5 s
            // into 2500, which must equal exposureTime exactly.
            int fitsExp = Convert.ToInt32( Math.Round(hdus[0].Header.GetDoubleValue("EXPOSURE")*1000,0));

            if (fitsExp != exposureTime)
            {
                throw new Exception("Exposure times do not match. The dark frame exposure time is " + fitsExp.ToString() + " milisseconds");
            }

            double fitsXps = Math.Round(hdus[0].Header.GetDoubleValue("XPIXSZ"),1);
            double fitsYps = Math.Round(hdus[0].Header.GetDoubleValue("YPIXSZ"),1);

            // Both sides are rounded to one decimal before comparing, so 5.42 and 5.38 microns
            // both become 5.4 and match.
            pxSizeX = Math.Round(pxSizeX, 1);
            pxSizeY = Math.Round(pxSizeY, 1);

            if (fitsXps != pxSizeX || fitsYps != pxSizeY)
            {
                throw new Exception("Pixel size mismatch");
            }
            if (hdus[0].Header.GetDoubleValue("XBINNING") != binX || hdus[0].Header.GetDoubleValue("YBINNING") != binY)
            {
                throw new Exception("Binning mismatch");
            }

            // Camera names are compared with ordinary string equality, so case and spacing must
            // match what SaveFit wrote.
            if (hdus[0].Header.GetStringValue("INSTRUME") != cameraType)
            { 
            
                throw new Exception("Camera is not the same");
            }

            Array imageArray = (Array[])hdus[0].Data.DataArray;

            Array flatArray;

            // Output length is the row count times the length of row 0, and every row is read with
            // that length; values land at index x * width + y, so a 2x3 image fills indices 0-5
            // row by row.
            flatArray = Array.CreateInstance(typeof(double), imageArray.Length * ((Array)imageArray.GetValue(0)).Length);
            int i = 0;
            for (int x = 0; x < imageArray.Length; x++)
            {
                for (int y = 0; y < ((Array)imageArray.GetValue(0)).Length; y++)
                {
                    flatArray.SetValue(((Array)imageArray.GetValue(x)).GetValue(y), i);
                    i++;

                }

            }


            return flatArray;

            
        }
    }
}
