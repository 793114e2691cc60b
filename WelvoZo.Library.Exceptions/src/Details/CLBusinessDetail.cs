/*
 * Two concrete detail types, business and legacy, whose constructors only forward to the shared
 * detail base. Their Int32 codes widen to the base's Decimal code, and each exception overload
 * accepts only its matching exception type.
 */
using System;

namespace WelvoZo.Library.Exceptions.Details
{
   #region Details.

   [Serializable]
   public class CLBusinessDetail : CLDetail
   {
      #region Constructors.

      public CLBusinessDetail(String message)
         : base(message)
      {
      }

      /// <summary>
      /// The Int32 code widens implicitly to the base's Decimal parameter, so a code of 404 is
      /// stored as 404m.
      /// </summary>
      public CLBusinessDetail(Int32  code,
                              String message)
        : base(code,
               message)
      {
      }

      public CLBusinessDetail(Int32  code,
                              String message,
                              String source)
         : base(code,
                message,
                source)
      {
      }

      /// <summary>
      /// Taking only a CLBusinessException keeps a business detail from being built from another
      /// exception kind. The base does the copying.
      /// </summary>
      public CLBusinessDetail(CLBusinessException ex)
         : base(ex)
      {
      }

      #endregion // Constructors.
   }


   [Serializable]
   public class CLLegacyDetail : CLDetail
   {
      #region Constructors.

      public CLLegacyDetail(String message)
         : base(message)
      {
      }

      public CLLegacyDetail(Int32  code,
                            String message)
         : base(code,
                message)
      {
      }

      public CLLegacyDetail(Int32  code,
                            String message,
                            String source)
         : base(code,
                message,
                source)
      {
      }

      /// <summary>
      /// In the same way, only a CLLegacyException is accepted here.
      /// </summary>
      public CLLegacyDetail(CLLegacyException ex)
         : base(ex)
      {
      }

      #endregion // Constructors.
   }

   #endregion // Details.
}
