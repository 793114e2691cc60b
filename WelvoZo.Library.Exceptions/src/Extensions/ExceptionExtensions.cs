/*
 * An extension form of the helper's serializer, so any exception can be dumped to text as
 * ex.StringSerialize().
 */
using WelvoZo.Library.Exceptions.Helpers;
using System;

namespace WelvoZo.Library.Exceptions.Extensions
{
   public static class ExceptionExtensions
   {
      #region Methods.

      public static String StringSerialize(this Exception ex)
      {
         return SerializerHelper.StringSerialize(ex);
      }
      #endregion // Methods.
   }
}
