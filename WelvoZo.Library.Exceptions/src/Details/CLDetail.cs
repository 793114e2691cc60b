/*
 * An abstract serializable record of an error's code, message and source, with error and
 * validation subclasses that add only constructors forwarding to it. Each subclass can be built
 * from raw values or from an exception, whose Code, Message and Source are copied in. The
 * validation subclass accepts only a CLValidationException.
 */
using System;

namespace WelvoZo.Library.Exceptions.Details
{
   #region Details.

   [Serializable]
   public abstract class CLDetail
   {
      #region Constructors.

      /// <summary>
      /// Only the message is set here, so Code and Source stay null, and callers must expect a
      /// detail with no code.
      /// </summary>
      public CLDetail(String message)
      {
         this.Message = message;
      }

      public CLDetail(Decimal code,
                      String message)
      {
         this.Code     = code;
         this.Message = message;
      }

      public CLDetail(Decimal code,
                      String  message,
                      String  source)
      {
         this.Code    = code;
         this.Message = message;
         this.Source  = source;
      }

      /// <summary>
      /// Members of ex are read directly, so a null argument throws NullReferenceException before
      /// any property is set.
      /// </summary>
      public CLDetail(CLException ex)
      {
         this.Code    = ex.Code;
         this.Message = ex.Message;
         this.Source  = ex.Source;
      }

      #endregion // Constructors.

      #region Accessors.

      /// <summary>
      /// The code is nullable so that a message-only detail can carry no code, while every
      /// constructor that takes a code sets it.
      /// </summary>
      public Decimal? Code
      {
         get;
         set;
      }

      public String Source
      {
         get;
         set;
      }

      public String Message
      {
         get;
         set;
      }

      #endregion // Accessors.
   }


   [Serializable]
   public class CLErrorDetail : CLDetail
   {
      #region Constructors.

      public CLErrorDetail(String message)
         : base(message)
      {
      }

      /// <summary>
      /// Unlike the business and legacy details, this subclass takes its code as a Decimal
      /// directly.
      /// </summary>
      public CLErrorDetail(Decimal code,
                           String  message)
         : base(code,
                message)
      {
      }

      public CLErrorDetail(Decimal code,
                           String  message,
                           String  source)
         : base(code,
                message,
                source)
      {
      }

      public CLErrorDetail(CLException ex)
         : base(ex)
      {
      }

      #endregion // Constructors.
   }


   [Serializable]
   public class CLValidationDetail : CLDetail
   {
      #region Constructors.

      public CLValidationDetail(String message)
         : base(message)
      {
      }

      public CLValidationDetail(Decimal code,
                                String  message)
         : base(code,
                message)
      {
      }

      public CLValidationDetail(Decimal code,
                                String  message,
                                String  source)
         : base(code,
                message,
                source)
      {
      }

      public CLValidationDetail(CLValidationException ex)
         : base(ex)
      {
      }

      #endregion // Constructors.
   }
   #endregion // Details.
}
