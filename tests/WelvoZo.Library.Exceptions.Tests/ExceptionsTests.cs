/*
 * Checks the exception library's fault details and text output. Details are wrapped in a WCF fault
 * and read back as a client reads them, and exceptions are thrown first so that Source and
 * StackTrace hold values before they are compared or written.
 */
using System;
using System.ServiceModel;
using WelvoZo.Library.Exceptions;
using WelvoZo.Library.Exceptions.Details;
using WelvoZo.Library.Exceptions.Extensions;
using WelvoZo.Library.Exceptions.Helpers;
using Xunit;

namespace WelvoZo.Library.Exceptions.Tests
{
    public class ExceptionsTests
    {
        // A detail travels as the detail of a WCF fault; this reads it back the way a client does.
        private static T ThroughFault<T>(T detail)
        {
            // CreateMessageFault serializes the detail and GetDetail deserializes it, so any
            // member the data contract does not carry comes back at its default.
            return new FaultException<T>(detail, "fault").CreateMessageFault().GetDetail<T>();
        }

        private static Exception Thrown(Func<Exception> make)
        {
            // Throwing is what fills Source and StackTrace; a merely constructed exception has
            // them null.
            try { throw make(); }
            catch (Exception ex) { return ex; }
        }

        [Fact]
        public void ExceptionDetailsSurviveTheFault()
        {
            var ex = (CLBusinessException)Thrown(() => new CLBusinessException(42m, "saldo insuficiente"));

            var business = ThroughFault(new CLBusinessDetail(ex));
            var validation = ThroughFault(new CLValidationDetail(new CLValidationException(7m, "campo obrigatório")));
            // The legacy code is passed as the int 3 and read back as the decimal 3.
            var legacy = ThroughFault(new CLLegacyDetail(3, "legado", "SYS"));

            Assert.Equal(42m, business.Code);
            Assert.Equal("saldo insuficiente", business.Message);
            Assert.Equal(ex.Source, business.Source);
            Assert.Equal(7m, validation.Code);
            Assert.Equal("campo obrigatório", validation.Message);
            Assert.Equal(3m, legacy.Code);
            Assert.Equal("SYS", legacy.Source);
        }

        [Fact]
        public void DetailWithoutCodeKeepsCodeNullNotZero()
        {
            var fromException = ThroughFault(new CLErrorDetail(new CLLegacyException("sem código")));
            var fromMessage = ThroughFault(new CLErrorDetail("só mensagem"));

            // A missing code must stay null after the round trip, where a non-nullable code would
            // come back as 0.
            Assert.Null(fromException.Code);
            Assert.Null(fromMessage.Code);
            Assert.Equal("sem código", fromException.Message);
        }

        [Fact]
        public void SerializerHelperWritesMessageSourceAndStackTrace()
        {
            var ex = Thrown(() => new CLValidationException("inválido"));

            string text = SerializerHelper.StringSerialize(ex);

            // The text opens with the message after a fixed label and has no inner section when
            // there is no inner exception.
            Assert.StartsWith("Exception:inválido", text);
            Assert.Contains("Source: " + ex.Source, text);
            Assert.Contains("StackTrace: " + ex.StackTrace, text);
            Assert.DoesNotContain("Inner Exception", text);
        }

        [Fact]
        public void StringSerializeListsEveryInnerExceptionOnceOutermostFirst()
        {
            var ex = new CLBusinessException("externa",
                new InvalidOperationException("meio", new ArgumentException("interna")));

            string text = ex.StringSerialize();

            // Each level must appear, the outermost at position 0 and deeper ones later. A split
            // count of 1 shows the innermost message is written once.
            int outer = text.IndexOf("Exception:externa");
            int middle = text.IndexOf("Inner Exception:meio");
            int inner = text.IndexOf("Inner Exception:interna");
            Assert.Equal(0, outer);
            Assert.True(outer < middle && middle < inner);
            Assert.Equal(1, text.Split(new[] { "Inner Exception:interna" }, StringSplitOptions.None).Length - 1);
        }
    }
}
