/*
 * Exercises the entity layer without a database: change tracking and rollback on ProductBarCode,
 * the Error validation text, shallow and deep copies, list change notification, column comparers,
 * the key object, and XML round-tripping of TList. The factory helper yields Added entities, so
 * tests call AcceptChanges before they check Unchanged or Changed, because tracking is measured
 * from that point.
 */
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using GarteZa.Logistics.Entities;
using Xunit;

public class EntitiesTests
{
    /// <summary>
    /// Builds a bar code where only the code and the batch vary, so equality and sort checks depend
    /// on these two values alone.
    /// </summary>
    static ProductBarCode NewCode(string code, string batch)
    {
        ProductBarCode p = ProductBarCodeBase.CreateProductBarCode(code, "P1", "药品", "C1", "公司", "通用名", batch,
            "10片", "盒", "盒", "1", "1", "20260101", "op", "20260101", "Z1", "20260102", "盒",
            "", "", "", "1", "0", "T1", "H1", "", "", "", "");
        return p;
    }

    [Fact]
    public void EntityJob_TracksChangesValidatesCopiesSortsAndKeys()
    {
        // A factory-made entity starts as Added. AcceptChanges makes its current values the
        // baseline, so the later edit reports Changed.
        ProductBarCode p = NewCode("A1", "B2");
        Assert.Equal(EntityState.Added, p.EntityState);
        p.AcceptChanges();
        Assert.Equal(EntityState.Unchanged, p.EntityState);
        Assert.False(p.IsPropertyChanged(ProductBarCodeColumn.BatchNo));

        string changed = null;
        p.PropertyChanged += (s, e) => changed = e.PropertyName;
        p.BatchNo = "B3";
        Assert.Equal(EntityState.Changed, p.EntityState);
        Assert.Equal("BatchNo", changed);
        Assert.True(p.IsPropertyChanged("BatchNo"));
        // CancelChanges restores the baseline set by AcceptChanges (B2) and returns the state to
        // Unchanged.
        p.CancelChanges();
        Assert.Equal("B2", p.BatchNo);
        Assert.Equal(EntityState.Unchanged, p.EntityState);

        // Error is an empty string while every rule holds. It gathers one message per failing
        // rule, so the 25-character code (limit 24) and the null product code both appear.
        Assert.Equal("", p.Error);
        p.Code = new string('9', 25);
        p.ProductCode = null;
        Assert.Contains("Code can not exceed 24 characters.", p.Error);
        Assert.Contains("Product Code cannot be null.", p.Error);

        ProductBarCode q = NewCode("A2", "B1");
        q.AcceptChanges();
        // Copy keeps the Unchanged state and compares equal. DeepCopy is independent: changing the
        // copy's Code leaves the source at A2.
        ProductBarCode copy = q.Copy();
        Assert.True(copy.Equals(q));
        Assert.Equal(EntityState.Unchanged, copy.EntityState);
        ProductBarCode deep = q.DeepCopy();
        Assert.Equal("A2", deep.Code);
        deep.Code = "A3";
        Assert.Equal("A2", q.Code);

        TList<ProductBarCode> list = new TList<ProductBarCode>();
        list.Add(NewCode("C1", "B9"));
        list.Add(NewCode("C2", "B1"));
        ListChangedType? seen = null;
        list.ListChanged += (s, e) => seen = e.ListChangedType;
        // Editing an item that is already in the list raises ListChanged with ItemChanged, so the
        // list follows its items' property changes and not only Add.
        list[1].BatchNo = "B0";
        Assert.Equal(ListChangedType.ItemChanged, seen);
        var sorted = new System.Collections.Generic.List<ProductBarCode>(list);
        // Sorting by BatchNo puts B0 (edited from B1) before B9, so C2 comes first.
        sorted.Sort(new ProductBarCodeComparer(ProductBarCodeColumn.BatchNo));
        Assert.Equal("C2", sorted[0].Code);

        // EntityId writes through to its entity, so setting key.Code changes q.Code. ToDictionary
        // and Load carry the key to a fresh object. The locator key is the type name and the key
        // values joined by a bar.
        ProductBarCodeKey key = q.EntityId;
        Assert.Equal("A2", key.Code);
        key.Code = "A5";
        Assert.Equal("A5", q.Code);
        ProductBarCodeKey loaded = new ProductBarCodeKey();
        loaded.Load(key.ToDictionary());
        Assert.Equal("A5", loaded.Code);
        Assert.Equal("ProductBarCode|A5", EntityLocator.ConstructKeyFromPkItems(typeof(ProductBarCode), "A5"));
    }

    [Fact]
    public void NewEntities_CopyCompareAndReportNoChangeBeforeAcceptChanges()
    {
        // A constructed entity that was never accepted counts as unchanged: HasDataChanged and
        // IsPropertyChanged are false, and its copy equals it even with null fields.
        ProductBarCode fresh = new ProductBarCode();
        Assert.Null(fresh.Code);
        Assert.True(fresh.Copy().Equals(fresh));
        Assert.False(fresh.HasDataChanged());
        Assert.False(fresh.IsPropertyChanged(ProductBarCodeColumn.Code));
        ProductWmsOutDtl outDtl = new ProductWmsOutDtl();
        Assert.True(outDtl.Copy().Equals(outDtl));
        Assert.False(outDtl.HasDataChanged());

        ProductBack a = new ProductBack();
        a.CorpName = "B";
        ProductBack b = new ProductBack();
        b.CorpName = "A";
        var backs = new System.Collections.Generic.List<ProductBack> { a, b };
        // The comparer made without a column orders these by CorpName, putting A before B.
        backs.Sort(new ProductBackComparer());
        Assert.Same(b, backs[0]);
    }

    [Fact]
    public void TListOfProductBarCode_RoundTripsThroughXmlSerializer()
    {
        TList<ProductBarCode> list = new TList<ProductBarCode>();
        list.Add(NewCode("A1", "B1"));
        list.Add(NewCode("A2", "B2"));
        // Both items are still Added. The check is that values, including non-ASCII text, survive
        // serialization and that equality holds afterwards.
        XmlSerializer serializer = new XmlSerializer(typeof(TList<ProductBarCode>));
        StringWriter writer = new StringWriter();
        serializer.Serialize(writer, list);
        var back = (TList<ProductBarCode>)serializer.Deserialize(new StringReader(writer.ToString()));
        Assert.Equal(2, back.Count);
        Assert.True(back[1].Equals(list[1]));
        Assert.Equal("通用名", back[0].GeneralName);
    }
}
