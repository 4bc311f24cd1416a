/*
 * Uses reflection to check that CommonResource exposes exactly 190 public static string properties
 * and that none of them reads as null or empty. The count must change whenever a string is added
 * or removed.
 */
using System.Linq;
using System.Reflection;
using Dazzle.Resources;
using Xunit;

namespace Dazzle.Tests
{
    public class CommonResourceTests
    {
        [Fact]
        public void EveryStringHasAText()
        {
            var properties = typeof(CommonResource).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string))
                .ToList();

            Assert.Equal(190, properties.Count);
            Assert.All(properties, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
        }
    }
}
