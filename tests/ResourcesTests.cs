/*
 * Reflection finds the image properties of the generated Resources class, and the tests check them
 * against the sizes in their names, the single shared resource manager, culture fallback and
 * per-read bitmap ownership. Resources.Culture is static state shared by all tests, so the culture
 * test restores it to null.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DBServer.Properties;
using Xunit;

public class ResourcesTests
{
    [Fact]
    public void EachImagePropertyReturnsItsBitmapOfTheSizeItsNameGives()
    {
        // The properties are non-public, so NonPublic is needed or the count would be zero.
        PropertyInfo[] images = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
            .Where(p => p.PropertyType == typeof(Bitmap)).ToArray();
        Assert.Equal(15, images.Length);
        foreach (PropertyInfo property in images)
        {
            using (Bitmap image = (Bitmap)property.GetValue(null))
            {
                Assert.NotNull(image);
                // For example, "cogs_32x32_dark" fills groups 1 and 2 and gives 32x32, and
                // "sync128" fills only group 3 and gives 128x128.
                Match size = Regex.Match(property.Name, @"(\d+)x(\d+)|(\d+)$");
                // Names without a size, such as Execute or DBLogo_Small, get only the non-null
                // check.
                if (!size.Success)
                    continue;
                int width = int.Parse(size.Groups[1].Success ? size.Groups[1].Value : size.Groups[3].Value);
                int height = size.Groups[2].Success ? int.Parse(size.Groups[2].Value) : width;
                Assert.Equal(new Size(width, height), image.Size);
            }
        }
    }

    [Fact]
    public void ResourceManagerIsOneCachedManagerForTheClassBaseName()
    {
        Assert.Same(Resources.ResourceManager, Resources.ResourceManager);
        Assert.Equal("DBServer.Properties.Resources", Resources.ResourceManager.BaseName);
        using (Bitmap image = (Bitmap)Resources.ResourceManager.GetObject("Execute"))
            Assert.NotNull(image);
        Assert.Null(Resources.ResourceManager.GetObject("no_such_image"));
    }

    [Fact]
    public void CultureIsNullByDefaultAndAnotherCultureFallsBackToTheNeutralImages()
    {
        Assert.Null(Resources.Culture);
        CultureInfo french = new CultureInfo("fr-FR");
        try
        {
            Resources.Culture = french;
            Assert.Same(french, Resources.Culture);
            using (Bitmap image = Resources.cogs_64x64_dark)
                Assert.Equal(new Size(64, 64), image.Size);
        }
        finally
        {
            // Resetting in finally keeps the culture null for later tests, even when an assertion
            // fails.
            Resources.Culture = null;
        }
    }

    [Fact]
    public void EachReadBuildsANewBitmapThatTheCallerMayDispose()
    {
        Bitmap first = Resources.sync128;
        Bitmap second = Resources.sync128;
        // Separate instances are why disposing the first leaves the second readable.
        Assert.NotSame(first, second);
        first.Dispose();
        Assert.Equal(128, second.Width);
        second.Dispose();
        using (Bitmap third = Resources.sync128)
            Assert.Equal(new Size(128, 128), third.Size);
    }
}
