/*
 * Tests the library's runtime in process: text files written and read through AssignFile, Rewrite,
 * CloseFile, IOResult and a file's Factory; shortcut text parsing; the glyph cache and list; and
 * class objects that build instances and answer ClassParent, InheritsFrom, ClassNameIs and name
 * lookups. Every file goes into a fresh folder from BMP2PNGTests.NewFolder.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Elrevia.Delphi.System;
using Elrevia.Vcl.ActnList;
using Elrevia.Vcl.Buttons;
using Elrevia.Vcl.Classes;
using Elrevia.Vcl.Graphics;
using Elrevia.Vcl.TypInfo;
using Xunit;
using SystemUnit = Elrevia.Delphi.System.Unit;

public class TextFileTests
{
    static string NewPath(string name)
    {
        // Each call makes a new folder but does not create the file, so two paths never collide.
        return Path.Combine(BMP2PNGTests.NewFolder(), name);
    }

    [Fact]
    public void RewriteWriteLnAndCloseFilePutTheLinesOnDisk()
    {
        string path = NewPath("out.txt");
        Text file = null;
        SystemUnit.AssignFile(ref file, path);
        SystemUnit.Rewrite(file);
        // As the expected lines show, the number pads on the left to that width: "ab" with 4
        // becomes "  ab", and "cdef" with 0 is written unpadded; each call returns the file, so
        // WriteLn chains on.
        file.WriteWideString("ab", 4).WriteLn();
        file.WriteWideString("cdef", 0).WriteLn();
        SystemUnit.CloseFile(file);

        // A result of 0 means none of the calls above failed.
        Assert.Equal(0, SystemUnit.IOResult());
        Assert.Equal(new[] { "  ab", "cdef" }, File.ReadAllLines(path));
    }

    [Fact]
    public void AFailedRewriteIsKeptForOneIOResult()
    {
        Text file = null;
        // The folder "missing" is never created, so Rewrite cannot create the file.
        SystemUnit.AssignFile(ref file, Path.Combine(NewPath("missing"), "out.txt"));
        SystemUnit.Rewrite(file);

        // The failure shows up as a nonzero code, not an exception, and reading IOResult clears
        // it, so the second call gives 0.
        Assert.NotEqual(0, SystemUnit.IOResult());
        Assert.Equal(0, SystemUnit.IOResult());
    }

    [Fact]
    public void TheDefaultFactoryReadsAppendsAndCloses()
    {
        string path = NewPath("in.txt");
        File.WriteAllText(path, "one\n");
        Text file = null;
        SystemUnit.AssignFile(ref file, path);

        // Opened with this mode, the file lets Reader.ReadLine return its first line.
        file.Factory.Open(file, 55217);
        Assert.Equal("one", file.Reader.ReadLine());
        file.Factory.Close(file);
        // After Close, Mode is expected to be 55216, which is neither of the open modes used here.
        Assert.Equal(55216, file.Mode);

        // Reopening with 55219 keeps "one" and writes "two" after it, as the final file content
        // shows.
        file.Factory.Open(file, 55219);
        file.WriteWideString("two", 0).WriteLn();
        SystemUnit.CloseFile(file);
        Assert.Equal(new[] { "one", "two" }, File.ReadAllLines(path));
    }
}

public class ShortCutTests
{
    [Fact]
    public void AddedTextIsReadBackAsShortCuts()
    {
        // Add takes shortcut text; the indexer returns it parsed, with modifiers and key joined in
        // Keys.
        var list = new TShortCutList();
        list.Add("Ctrl+S");
        list.Add("Shift+F5");

        Assert.Equal(Keys.Control | Keys.S, list[0].Keys);
        Assert.Equal(Keys.Shift | Keys.F5, list[1].Keys);
    }

    /// <summary>
    /// Modifier names match in any case and a single digit becomes a D key ("5" gives Keys.D5); an
    /// unknown key, no key, or two keys each give Keys.None.
    /// </summary>
    [Theory]
    [InlineData("ctrl+ALT+5", Keys.Control | Keys.Alt | Keys.D5)]
    [InlineData("Ctrl+Bogus", Keys.None)]
    [InlineData("Ctrl", Keys.None)]
    [InlineData("Ctrl+A+B", Keys.None)]
    public void TextToShortCutReadsModifiersAndOneKey(string text, Keys expected)
    {
        Assert.Equal(expected, Elrevia.Vcl.Menus.Unit.TextToShortCut(text).Keys);
    }
}

public class GlyphListTests
{
    [Fact]
    public void TheCacheSharesAListASizeAndFreesItOnlyWhenEmpty()
    {
        // The cache is expected to hand out one shared list for each width and height pair.
        var cache = new TGlyphCache();
        TGlyphList list = cache.GetList(16, 16);
        Assert.Same(list, cache.GetList(16, 16));
        Assert.NotSame(list, cache.GetList(8, 8));

        // While the list still holds an image, ReturnList keeps it and GetList returns the same
        // object.
        int index = list.AddMasked(null, 0);
        cache.ReturnList(list);
        Assert.Same(list, cache.GetList(16, 16));

        // Once its last image is deleted, ReturnList disposes the list, and the next 16 x 16
        // request builds a new one.
        list.Delete(index);
        cache.ReturnList(list);
        Assert.True(list.Disposed_);
        Assert.NotSame(list, cache.GetList(16, 16));
    }

    [Fact]
    public void AddMaskedReusesADeletedSlot()
    {
        var list = new TGlyphList(4, 4, 0);
        list.AddMasked(null, 0);
        list.AddMasked(null, 0);
        list.AddMasked(null, 0);
        // Deleting index 1 twice frees one slot only; the next AddMasked fills that slot instead
        // of appending, so Count and FImages both stay at 3.
        list.Delete(1);
        list.Delete(1);

        Assert.Equal(1, list.AddMasked(null, 0));
        Assert.Equal(3, list.Count);
        Assert.Equal(3, list.FImages.Count);
    }

    [Fact]
    public void TheMaskColourBecomesTransparent()
    {
        var list = new TGlyphList(2, 1, 0);
        using (var image = new Bitmap(2, 1))
        {
            image.SetPixel(0, 0, Color.Red);
            image.SetPixel(1, 0, Color.Blue);
            // In the 0x00BBGGRR form, 0x0000FF is pure red, so the red pixel gets alpha 0 while
            // the blue one keeps its colour.
            int index = list.AddMasked(new TBitmap(image), (TColor)0x0000FF);

            Assert.Equal(0, list.FImages[index].GetPixel(0, 0).A);
            Assert.Equal(Color.Blue.ToArgb(), list.FImages[index].GetPixel(1, 0).ToArgb());
        }
    }
}

public class ClassReferenceTests
{
    [Fact]
    public void EachClassReferenceBuildsItsOwnClass()
    {
        // Each string overload passes its argument on as Message; EAssertionFailed's class object
        // is reached through Create instead.
        var read = (EReadError)EReadError.MetaEReadError.Instance.__n44d8890f883820620ec58307("read");
        var write = (EWriteError)EWriteError.MetaEWriteError.Instance.__n44d8890f883820620ec58307("write");
        var access = (EMethodPropertyAccessError)EMethodPropertyAccessError.ek.abk.__n44d8890f883820620ec58307("access");
        var assertion = (EAssertionFailed)EAssertionFailed.MetaClass.Instance.Create("assertion");
        Assert.Equal(new[] { "read", "write", "access", "assertion" }, new[] { read.Message, write.Message, access.Message, assertion.Message });

        Assert.IsType<TShortCutList>(TShortCutList.mn.ajj.__n44d8890f883820620ec58307());
        // The three-argument creator passes width, height and colour on to the TGlyphList
        // constructor.
        var glyphs = (TGlyphList)TGlyphList.TGlyphListClass.Instance.__nac2c6e581de7d46666fbfc87(4, 8, 0);
        Assert.Equal(new[] { 4, 8 }, new[] { glyphs.Width, glyphs.Height });
    }

    [Fact]
    public void ParentsInheritanceAndNames()
    {
        TMetaClass read = EReadError.MetaEReadError.Instance;
        TMetaClass filer = EFilerError.dl.aao;

        // ClassParent must return the very object held in aao, not an equal copy.
        Assert.Same(filer, TObjectHelper.ClassParent(read));
        Assert.Same(EMethodPropertyError.ej.abj, TObjectHelper.ClassParent(EMethodPropertyAccessError.ek.abk));
        // A class counts as inheriting from itself, and only a child inherits from its parent;
        // ClassNameIs ignores case but still needs the exact name.
        Assert.True(TObjectHelper.InheritsFrom(read, read));
        Assert.True(TObjectHelper.InheritsFrom(read, filer));
        Assert.False(TObjectHelper.InheritsFrom(filer, read));
        Assert.True(TObjectHelper.ClassNameIs(read, "ereaderror"));
        Assert.False(TObjectHelper.ClassNameIs(read, "EFilerError"));
    }

    [Fact]
    public void ClassTypeAndMembersAreFoundByReflection()
    {
        var factory = new TDefaultTextFactory();
        var meta = TDefaultTextFactory.TDefaultTextFactoryMeta.Instance;
        // ClassType returns the same object that Instance exposes.
        Assert.Same(meta, factory.ClassType());

        // MethodName turns the address from MethodAddress back into "Open"; an unknown name gives
        // null.
        Assert.Equal("Open", TDefaultTextFactory.MethodName(meta, TDefaultTextFactory.MethodAddress(meta, "Open")));
        Assert.Null(TDefaultTextFactory.MethodAddress(meta, "Missing"));
        var cache = new TGlyphCache();
        // FieldAddress finds a field by name and gives null for a name it lacks.
        Assert.NotNull(cache.FieldAddress("GlyphLists"));
        Assert.Null(cache.FieldAddress("Missing"));
    }
}
