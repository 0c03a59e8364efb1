using mivanor.jalrevo.util;
using Xunit;

namespace mivanor.jalrevo.tests
{
    // The GTIN a gear holds in memory bank 0 is checked and split before the luminaire pages show it.
    public class GtinTests
    {
        [Fact]
        public void CheckDigitIsVerifiedAndFieldsAreSplit()
        {
            var gtin = new GTINCalculator();
            Assert.True(gtin.caculateGTINNo(4006381333931UL));
            Assert.Equal("400", gtin.countryCode);
            Assert.Equal("638133", gtin.companyCode);
            Assert.Equal("393", gtin.productCode);
            Assert.False(gtin.caculateGTINNo(4006381333932UL));
            Assert.False(gtin.caculateGTINNo(4006381333931UL, 11));
        }
    }
}
