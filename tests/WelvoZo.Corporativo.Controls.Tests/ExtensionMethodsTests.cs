/*
 * Checks the string extensions that turn a typed or scanned label into a number; each case pairs
 * an input with the value it must give, so any change to how prefixes, padding zeros, dots or the
 * part after the dash are handled shows up here.
 */
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using Xunit;

namespace WelvoZo.Corporativo.Controls.Tests
{
    /// <summary>
    /// The screens read what the operator types or scans as document, queue and grouping numbers.
    /// </summary>
    public class ExtensionMethodsTests
    {
        /// <summary>
        /// Each row gives an input and its expected number. A null expectation covers letters among
        /// the digits, an empty string, a bare dash and digit, and a lone letter; each of these
        /// gives no number rather than an exception.
        /// </summary>
        [Theory]
        [InlineData("DC000001234-5", 1234L)]
        [InlineData("000.001.234", 1234L)]
        [InlineData("DC00ABC-1", null)]
        [InlineData("", null)]
        [InlineData("-5", null)]
        [InlineData("A", null)]
        public void DesformatarNumeroDoc_TakesTheNumberOutOfTheLabel(string lido, long? numero)
        {
            Assert.Equal(numero, lido.DesformatarNumeroDoc());
        }

        [Fact]
        public void Numbers_LoseTheirPrefixAndCheckDigit()
        {
            Assert.Equal(12, "FL000012-3".DesformatarNumeroFila());
            Assert.Equal(345, "PC000345-1".DesformatarNumeroPacote());
            Assert.Equal(1234L, "dc000001234-5".FormataNumeroDocumento());
            // DesformataNumeroMalote returns text, and its expected 1234 keeps the digit after the
            // dash, unlike the queue and package numbers above.
            Assert.Equal("1234", "01123-4".DesformataNumeroMalote());
        }

        [Fact]
        public void Numbers_OfOneNonDigitCharacter_AreNotReadAsNumbers()
        {
            Assert.Null("A".DesformatarNumeroFila());
            Assert.Null("A".DesformatarNumeroPacote());
            // For the same one-letter input, FormataNumeroDocumento gives 0 where the queue and
            // package readers give null, so its callers see zero rather than no value.
            Assert.Equal(0L, "A".FormataNumeroDocumento());
        }

        [Fact]
        public void CapturarNumAgrupador_ReadsALetterOAsZeroAndDropsPrefixAndDigit()
        {
            // Tracing pc0O0123-4: the two-letter prefix and the digit after the dash go, and the
            // letter O becomes 0, giving 000123. The leading zeros stay because the result is
            // text.
            Assert.Equal("000123", "pc0O0123-4".CapturarNumAgrupador());
        }
    }
}
