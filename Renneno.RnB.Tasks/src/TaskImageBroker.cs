/*
 * Maps entities to icon images stored as application resources, and converts images between the
 * WPF and System.Drawing image models. GetImageFilepath picks a pack URI from the entity's type
 * and some of its flags. The BitmapImage and Image helpers load either that URI or a bare file
 * name under the same Resources folder. The two converters move pixel data through an in-memory
 * BMP encoding, and CombineHorizontally lays out System.Drawing images in one row.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Drawing;
using System.Drawing.Imaging;

using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmKentallen.EntityClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.Tasks
{
    public class TaskImageBroker
    {
        public static string GetImageFilepath(IEntityCore entity)
        {
            // Every path returned below is this pack URI prefix plus a file name in the
            // application's Resources folder.
            string imagePath = "pack://application:,,,/Resources/";

            if (entity is KostenPeriodeEntity)
            {
                if (((KostenPeriodeEntity)entity).FaseId != null) return imagePath + "TypeKostenpostFase.png";

                // A cost period without a phase falls through with its cost post in its place, so
                // it gets the same icon as that post.
                entity = ((KostenPeriodeEntity)entity).KostenPost;
            }

            if (entity is FaseEntity) return imagePath + "TypeSettingFasering.png";

            if (entity is KostenGroepEntity)
            {
                if (((KostenGroepEntity)entity).IsProject)
                    return imagePath + "TypeKostengroepRaming.png";
                else
                    return imagePath + "TypeKostengroep.png";
            }
            if (entity is KostenPostEntity)
            {
                // The type is stored as an int and compared with enum casts. A value outside the
                // three listed cases throws NotImplementedException.
                switch (((KostenPostEntity)entity).KostenpostType)
                {
                    case (int)Common.enmKostenpostType.aggregatiePost:
                        return imagePath + "TypeKostenpostAggr.png";
                    case (int)Common.enmKostenpostType.ncwPost:
                        return imagePath + "TypeKostenpostNCW.png";
                    case (int)Common.enmKostenpostType.standaardPost:
                        if (((KostenPostEntity)entity).IsGefaseerd)
                            return imagePath + "TypeKostenpostGefaseerd.png";
                        else
                            return imagePath + "TypeKostenpost.png";
                    default:
                        throw new NotImplementedException();
                }
            }
            if (entity is SettingAlgemeenEntity) return imagePath + "TypeSettingAlgemeen.png";
            if (entity is SettingFinancieelEntity) return imagePath + "TypeSettingFinancieel.png";
            if (entity is SettingFaseringEntity) return imagePath + "TypeSettingFasering.png";

            if (entity is KentalGroepEntity)
            {
                // Project groups show a locked or an editable basket icon depending on
                // IsVergrendeld, and other groups get a list icon.
                if (((KentalGroepEntity)entity).IsProject)
                    if (((KentalGroepEntity)entity).IsVergrendeld)
                        return imagePath + "basket_delete.png";
                    else 
                        return imagePath + "basket_edit.png";
                else
                    return imagePath + "text_list_bullets.png";
            }

            if (entity is KentalEntity)
            {
                // The icon follows the locked state of the project the kental belongs to, not a
                // state of the kental itself.
                if (((KentalEntity)entity).GetProject().IsVergrendeld)
                    return imagePath + "bullet_red.png";
                else
                    return imagePath + "bullet_blue.png";
            }

            // Any entity type not matched above throws NotImplementedException.
            throw new NotImplementedException();
        }

        public static BitmapImage GetBitmapImage(IEntityCore entity)
        {
            return new BitmapImage(new Uri(GetImageFilepath(entity)));
        }

        public static BitmapImage GetBitmapImage(string fileNaam)
        {
            return new BitmapImage(new Uri("pack://application:,,,/Resources/" + fileNaam));
        }

        public static System.Windows.Controls.Image GetImage2(string fileNaam)
        {
            System.Windows.Controls.Image img = new System.Windows.Controls.Image();
            img.Source = GetBitmapImage(fileNaam);
            return img;
        }

        public static System.Drawing.Image GetImage1(string fileNaam)
        {
            // GDI+ needs the source stream to stay readable for the whole lifetime of the returned
            // image, so the stream is not disposed here.
            var stream = System.Windows.Application.GetResourceStream(
                               new Uri("pack://application:,,,/Resources/" + fileNaam)).Stream;
            return System.Drawing.Image.FromStream(stream);
        }

        public static System.Drawing.Bitmap GetWinformsBitmap(BitmapSource bitmapsource)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmapsource));
                encoder.Save(stream);

                // The copy made by new Bitmap(bitmap) holds its own pixels. The result therefore
                // stays usable after the memory stream and the stream-backed bitmap are disposed.
                using (Bitmap bitmap = new System.Drawing.Bitmap(stream))
                {
                    return new System.Drawing.Bitmap(bitmap);
                }
            }
        }

        public static BitmapImage GetWpfBitmap(System.Drawing.Image img)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                img.Save(memory, ImageFormat.Bmp);
                // The stream is rewound after Save so the decoder reads from the first byte.
                memory.Position = 0;
                BitmapImage bmpi = new BitmapImage();
                bmpi.BeginInit();
                // OnLoad decodes the whole image during EndInit, which lets the memory stream be
                // disposed on return. Freeze makes the image read-only and usable from other
                // threads.
                bmpi.CacheOption = BitmapCacheOption.OnLoad;
                bmpi.StreamSource = memory;
                bmpi.EndInit();
                bmpi.Freeze();
                return bmpi;
            }
        }

        /// <summary>
        /// The total width is the sum of the widths plus one separation after each image, minus the
        /// trailing one, and the height is that of the tallest image. Widths 16, 16 and 20 with
        /// separation 4 give 60 by 20, drawn top-aligned at x = 0, 20 and 40. An empty sequence
        /// gives a width of zero or less, which the Bitmap constructor rejects.
        /// </summary>
        public static Bitmap CombineHorizontally(IEnumerable<System.Drawing.Image> sdImage, int seperationDistance, System.Drawing.Color backgroundColor)
        {
            List<System.Drawing.Image> images = new List<System.Drawing.Image>();
            Bitmap resultImage = null;
            int resultWidth, maxHeight;

            try
            {
                resultWidth = 0;
                maxHeight = 0;
                foreach (System.Drawing.Image image in sdImage)
                {
                    resultWidth += image.Width + seperationDistance;
                    maxHeight = image.Height > maxHeight ? image.Height : maxHeight;
                    images.Add(image);
                }
                resultWidth -= seperationDistance;

                resultImage = new Bitmap(resultWidth, maxHeight);
                using (Graphics graphics = Graphics.FromImage(resultImage))
                {
                    graphics.Clear(backgroundColor);
                    int offset = 0;
                    // Each element is cast to Bitmap here, so a System.Drawing image of another
                    // kind throws InvalidCastException.
                    foreach (Bitmap image in images)
                    {
                        graphics.DrawImage(image, new Rectangle(offset, 0, image.Width, image.Height));
                        offset += image.Width + seperationDistance;
                    }
                }
                return resultImage;
            }
            catch (Exception ex)
            {
                // On failure, the partly drawn result is disposed before the exception is passed
                // on.
                if (resultImage != null) resultImage.Dispose();
                throw ex;
            }
            finally
            {
                // The input images are disposed whether or not combining succeeds, so the caller
                // hands ownership of them to this method.
                foreach (Bitmap bitmap in images)
                    bitmap.Dispose();
            }
        }
    }
}
