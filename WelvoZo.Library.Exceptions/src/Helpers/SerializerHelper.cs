/*
 * Renders an exception and its whole chain of inner exceptions into one text block, sharing a
 * single StringBuilder across a recursive walk.
 */
using System;
using System.Text;

namespace WelvoZo.Library.Exceptions.Helpers
{
   public static class SerializerHelper
   {
      #region Methods.

      public static String StringSerialize(Exception ex)
      {
         return StringSerialize(ex,
                                null);
      }

      private static String StringSerialize(Exception     ex,
                                            StringBuilder sb)
      {
         // A null builder marks the outermost call, which starts with an Exception: heading. Each
         // deeper level instead adds a line break and an Inner Exception: heading.
         if (sb == null)
         {
            sb = new StringBuilder(String.Format("Exception:{0}",
                                                 ex.Message));
         }
         else
         {
            sb.AppendLine();
            sb.AppendFormat("Inner Exception:{0}",
                            ex.Message);
         }
         sb.AppendLine();
         sb.AppendLine(String.Format("Source: {0}",
                                     ex.Source));
         sb.AppendLine(String.Format("StackTrace: {0}",
                                     ex.StackTrace));

         if (ex.InnerException != null)
         {
            // The recursive result is discarded because the shared builder already holds the text.
            // A chain of three exceptions yields one Exception block followed by two Inner
            // Exception blocks.
            StringSerialize(ex.InnerException,
                            sb);
         }

         return sb.ToString();
      }
      #endregion // Methods.
   }
}
