/*
 * Exercises OrderPosition on small in-memory positions built by Piece and Position: file round
 * trip and delete, fix values, cloning, partial copies, edit cancel, cleanup, fill states, sums,
 * ordering and date helpers. Every input uses diameter 100 cm and length 100 cm, so each unit of
 * amount adds 1 000 000 cm³ before the π/4 factor, which keeps the volume sums easy to check.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Cysalix.Proxy.EntityClasses;
using Cysalix.Proxy.EntityClasses.Helpers;
using Cysalix.Proxy.EntityClasses.Helpers.Extensions;
using Xunit;

namespace Cysalix.Tests;

public class OrderPositionTests
{
    /// <summary>
    /// Each amount becomes one Input in the given order, so the last amount is the CurrentInput.
    /// </summary>
    private static CutPiece Piece(bool deleted, params int[] amounts) => new()
    {
        Deleted = deleted,
        Inputs = new(amounts.Select(a => new Input { Amount = a, Diameter = 100, Length = 100 })),
    };

    private static OrderPosition Position(params CutPiece[] pieces)
    {
        // CreateNew is given an empty list of existing positions; the fields set after it are the
        // ones later tests compare or expect back after CancelEdit.
        var position = OrderPosition.CreateNew(new ObservableCollection<OrderPosition>());
        position.OrderNumber = "A-1";
        position.WorkingArea = new WorkingArea { ForestDistrict = "District", Section = "Section" };
        position.Orderer = new Orderer { Name = "Orderer", Abbreviation = "O" };
        position.GoodsGrades.Add(new GoodsGrade());
        position.CutPieces = new(pieces);
        return position;
    }

    [Fact]
    public void SaveLoadDelete_GoThroughTheFolder()
    {
        var folder = Programs.NewFolder();
        var position = Position(Piece(false, 2), Piece(true, 5), Piece(false, 1, 3));
        position.XmlFileName = OrderPosition.GenerateXmlFileName(folder);
        // Values 0, 400, 250 and 400 load back as 250 and 400: Fix equality collapses the
        // duplicate 400, and 0 does not come back.
        foreach (var value in new[] { 0, 400, 250, 400 })
        {
            position.AddFixValue();
            position.FixValues.Last().Value = value;
        }

        // Save returns the path it wrote, and Version 1.2 loads back as the string "1.2".
        var file = position.Save(folder, new Version(1, 2));
        var loaded = OrderPosition.Load(file);

        Assert.Equal(position.XmlFileName, loaded.XmlFileName);
        Assert.Equal("1.2", loaded.ManagerVersion);
        Assert.Equal(new[] { 250, 400 }, loaded.FixValues.Select(f => f.Value));
        Assert.Equal(position.ToString(), loaded.ToString());
        Assert.Equal((position.CutPiecesNotDeletedCount, position.CutPiecesAmountSum, position.CutPiecesSolidCubicMeterSum), (loaded.CutPiecesNotDeletedCount, loaded.CutPiecesAmountSum, loaded.CutPiecesSolidCubicMeterSum));
        // OwnerOrderPosition is XmlIgnore'd, so Load must set it again on each piece.
        Assert.All(loaded.CutPieces, cp => Assert.Same(loaded, cp.OwnerOrderPosition));

        loaded.Delete(folder);
        Assert.False(File.Exists(file));
        // Load returns null for a missing file.
        Assert.Null(OrderPosition.Load(file));
    }

    [Fact]
    public void DeleteFixValue_RemovesTheSelectedValue()
    {
        var position = Position();
        position.AddFixValue();
        // With nothing selected, DeleteFixValue leaves the list alone; it removes an entry only
        // once SelectedFixValue is set.
        position.DeleteFixValue();
        Assert.True(position.HasFixValues);

        position.SelectedFixValue = position.FixValues[0];
        position.DeleteFixValue();
        Assert.False(position.HasFixValues);
    }

    [Fact]
    public void CreateClone_PointsPiecesAndInputsAtTheClone()
    {
        var position = Position(Piece(false, 1, 2));
        // The clone gets its own pieces, and every piece and input points at the clone, not at the
        // source.
        var clone = position.CreateClone();

        Assert.NotSame(position.CutPieces[0], clone.CutPieces[0]);
        Assert.Same(clone, clone.CutPieces[0].OwnerOrderPosition);
        Assert.All(clone.CutPieces[0].Inputs, i => Assert.Same(clone, i.OwnerOrderPosition));
    }

    [Fact]
    public void CreatePartialCopyInMemory_UnchecksAndDropsTheWoodLoggerUnlessKept()
    {
        var position = Position();
        position.IsChecked = true;
        position.WoodLogger = "Logger";

        // By default the copy is unchecked and has no WoodLogger; passing true keeps the
        // WoodLogger.
        var copy = position.CreatePartialCopyInMemory();
        Assert.Equal((false, null), (copy.IsChecked, copy.WoodLogger));
        Assert.Equal("Logger", position.CreatePartialCopyInMemory(true).WoodLogger);
    }

    [Fact]
    public void CancelEdit_RestoresFieldsCollectionsAndWorkingArea_EndEditWritesTheChosenNames()
    {
        var position = Position();
        position.FixValues.Add(new Fix { Value = 300 });

        // Each kind of change is made here: plain fields, Min, a reference, a fix value changed in
        // place, a cleared collection, and ForestDistrict and Section selections.
        position.BeginEdit();
        position.OrderNumber = "B-2";
        position.Min = 50;
        position.Orderer = null;
        position.FixValues[0].Value = 999;
        position.GoodsGrades.Clear();
        position.ForestDistrict = new ForestDistrict { Name = "Other" };
        position.Section = null;
        position.CancelEdit();

        // Min comes back as StaticValues.MinLength (100), the value the new position had, not 50.
        Assert.Equal(("A-1", StaticValues.MinLength, "Orderer"), (position.OrderNumber, position.Min, position.Orderer?.Name));
        // The change made in place to the Fix value is undone too, so the backup keeps the old
        // value 300 and not only the list.
        Assert.Equal(300, Assert.Single(position.FixValues).Value);
        Assert.Single(position.GoodsGrades);
        Assert.Equal(("District", "Section"), (position.WorkingArea.ForestDistrict, position.WorkingArea.Section));

        position.BeginEdit();
        position.ForestDistrict = new ForestDistrict { Name = "North" };
        position.Section = new Section { Name = "12" };
        // EndEdit writes the chosen names into WorkingArea, and a CancelEdit with no BeginEdit
        // before it keeps them, giving "North, 12".
        position.EndEdit();
        position.CancelEdit();

        Assert.Equal("North, 12", position.WorkingArea.ToString());
    }

    [Fact]
    public void Cleanup_DropsDeletedPiecesAndAllButTheCurrentInput()
    {
        var position = Position(Piece(true, 1), Piece(false, 1, 2, 3));
        Assert.True(position.CanCleanup);

        // Cleanup drops the deleted piece and keeps only the last input (amount 3) of the other
        // piece. CanCleanup is true before, while there is something to drop, and false after.
        position.Cleanup();

        Assert.Equal(3, Assert.Single(Assert.Single(position.CutPieces).Inputs).Amount);
        Assert.False(position.CanCleanup);
    }

    [Fact]
    public void FillStates_ExcludeEachOther()
    {
        // No pieces means unused, only deleted pieces means used and emptied, and any piece that
        // is not deleted means filled.
        Assert.Equal((true, false, false), States(Position()));
        Assert.Equal((false, true, false), States(Position(Piece(true, 1))));
        Assert.Equal((false, false, true), States(Position(Piece(true, 1), Piece(false, 1))));

        static (bool, bool, bool) States(OrderPosition p) => (p.IsUnused, p.IsUsedAndEmptied, p.IsFilled);
    }

    [Fact]
    public void CutPiecesSolidCubicMeterSum_CountsCurrentInputsOfLivePiecesInCubicMeters()
    {
        // Worked example: the current inputs of the pieces that are not deleted have amounts 1 and
        // 2 (9 is replaced, 4 belongs to a deleted piece). That gives 100²×100×3 = 3 000 000 cm³,
        // and times π/4 divided by 10⁶ this is 3π/4 m³; the amount sum is 3.
        var position = Position(Piece(false, 9, 1), Piece(true, 4), Piece(false, 2));
        Assert.Equal(3 * Math.PI / 4, position.CutPiecesSolidCubicMeterSum, 10);
        Assert.Equal(3, position.CutPiecesAmountSum);
        // Do().GetCutPieces() over the positions yields CutPieces[0] first.
        Assert.Equal(new[] { position.CutPieces[0] }, new[] { position }.Do().GetCutPieces().Take(1));
    }

    [Fact]
    public void CompareTo_UsesTheLatestStage()
    {
        var early = new DateTime(2026, 1, 1);
        var late = new DateTime(2026, 6, 1);
        // Each step clears the latest stage so the comparison falls back one stage. Retrieved late
        // against early gives a > b, sent early against late gives a < b, and created late against
        // early gives a > b again.
        var a = new OrderPosition { DateTimeCreated = late, DateTimeSent = early, DateTimeRetrieved = late };
        var b = new OrderPosition { DateTimeCreated = early, DateTimeSent = late, DateTimeRetrieved = early };
        Assert.True(a.CompareTo(b) > 0);

        a.DateTimeRetrieved = b.DateTimeRetrieved = DateTime.MinValue;
        Assert.True(a.CompareTo(b) < 0);

        a.DateTimeSent = b.DateTimeSent = DateTime.MinValue;
        Assert.True(a.CompareTo((object)b) > 0);
        // CompareTo(null) returns 0.
        Assert.Equal(0, a.CompareTo(null));

        var retrieved = new OrderPosition { DateTimeCreated = early, DateTimeRetrieved = early };
        var created = new OrderPosition { DateTimeCreated = late };
        // A position with a retrieved date and one with only a created date compare with opposite
        // signs in either direction.
        Assert.Equal(-Math.Sign(retrieved.CompareTo(created)), Math.Sign(created.CompareTo(retrieved)));
    }

    [Fact]
    public void CalendarWeekAndQuarter()
    {
        // The expected weeks match ISO 8601 numbering, in which a year starting on a Thursday has
        // 53 weeks; quarters span three months each.
        Assert.Equal((1, 2, 53), (new DateTime(2026, 1, 4).GetCalendarWeek(), new DateTime(2026, 1, 5).GetCalendarWeek(), new DateTime(2026, 12, 31).GetCalendarWeek()));
        Assert.Equal((1, 2, 4), (new DateTime(2026, 3, 31).GetQuarter(), new DateTime(2026, 4, 1).GetQuarter(), new DateTime(2026, 11, 1).GetQuarter()));
    }
}
