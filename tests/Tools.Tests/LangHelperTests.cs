using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ToolCore;
using Xunit;

namespace Tools.Tests
{
    // LangInit / GetResource need a running WPF Application; CreateLangXAML (sheet rows to a
    // language dictionary) is plain System.Xml and runs here.
    public class LangHelperTests
    {
        [Fact]
        public void CreateLangXAML_WritesTheColumnsFilledRowsAsXamlStrings()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                // Row 0 names the language of each column; column 0 holds the key.
                var sheet = new List<List<string>>
                {
                    new List<string> { "Key", "en-US", "zh-CN" },
                    new List<string> { "Tool_OK", "OK", "确定" },
                    new List<string> { "Tool_Cancel", "Cancel", "" },
                };
                LangHelper.CreateLangXAML(dir, sheet, 2);

                // The file is named after the column's language (joined with '\', which MONO_IOMAP maps).
                var root = XDocument.Load(Path.Combine(dir, "zh-CN.xaml")).Root;
                XNamespace sys = "clr-namespace:System;assembly=mscorlib";
                XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
                Assert.Equal("http://schemas.microsoft.com/winfx/2006/xaml/presentation", root.Name.NamespaceName);
                var entries = root.Elements(sys + "String").Select(e => new { Key = (string)e.Attribute(x + "Key"), e.Value }).ToList();
                // The row with an empty cell in this column is left out.
                Assert.Equal(new[] { new { Key = "Tool_OK", Value = "确定" } }, entries);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void CreateLangXAML_IntoAMissingFolderFails()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var sheet = new List<List<string>>
            {
                new List<string> { "Key", "en-US" },
                new List<string> { "Tool_OK", "OK" },
            };
            // Nothing can be written, so the caller must not be told the file was created.
            Assert.ThrowsAny<IOException>(() => LangHelper.CreateLangXAML(dir, sheet, 1));
            Assert.False(File.Exists(Path.Combine(dir, "en-US.xaml")));
        }
    }
}
