/*
 * Sets the desktop wallpaper by saving an image as a BMP under a fixed name in the user's Pictures
 * folder, overwriting any earlier copy, and then pointing SystemParametersInfo at that file.
 */
using System;

namespace Ralvero.Core.Syst
{
	/// <summary>
	/// Description résumée de Desktop.
	/// </summary>
	public class Desktop
	{
        const int SPI_SETDESKWALLPAPER = 20;
        const int SPIF_UPDATEINIFILE = 0x01;
        const int SPIF_SENDWININICHANGE = 0x02;
        const String WallpaperFile = "wallpaper.bmp";
	  [System.Runtime.InteropServices.DllImport("user32", EntryPoint="SystemParametersInfo")]
	  private static extern uint SystemParametersInfo(int action, int uParam,String lpvParam, int fuWinIni );
	
      public static bool SetWallPaper( System.Drawing.Image image )
      {
		try
		{
			String storagePath = Microsoft.VisualBasic.FileIO.SpecialDirectories.MyPictures+ "\\"+WallpaperFile;
			image.Save( storagePath,System.Drawing.Imaging.ImageFormat.Bmp );
            // The two flags write the setting to the user profile and broadcast the change so
            // running windows pick it up. A true result reflects only that the save and this call
            // raised no exception.
            SystemParametersInfo( SPI_SETDESKWALLPAPER, 0,storagePath,SPIF_SENDWININICHANGE | SPIF_UPDATEINIFILE);  
			return true;
		}
		catch
		{
			return false;
		}
      }
      
      public static bool SetWallPaperBlack()
      {
          // A new 1024x768 bitmap starts with every pixel zeroed.
          try
          {
              //Copie du wallpaper noir
              System.Drawing.Bitmap image = new System.Drawing.Bitmap(1024, 768);
              String storagePath = Microsoft.VisualBasic.FileIO.SpecialDirectories.MyPictures + "\\" + WallpaperFile;
              image.Save(storagePath, System.Drawing.Imaging.ImageFormat.Bmp);
              SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, storagePath, SPIF_SENDWININICHANGE | SPIF_UPDATEINIFILE);
              return true;
          }
          catch
          {
              return false;
          }
      }

	}
}
