/*
 * Factory methods and implicit conversions that let table definitions create cells from plain
 * values. Each factory wraps its argument in a concrete cell type. Scalars, strings, dates, enums
 * and entities become TextCell, while object arrays, brushes and point arrays map to ArrayCell,
 * ColorCell and ChartCell. The image helpers resolve a relative path against a base folder and
 * then go through Image.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Cysalix.Proxy.EntityClasses;

namespace Cysalix.Proxy.TableDefinition.Cells
{
    public abstract partial class Cell
    {
        #region Factory Methods

        public static TextCell Text(object value)
        {
            return new(value);
        }

        /// <summary>
        /// With the defaults, Numeration() passes an empty key and a step of 1 to the constructor.
        /// </summary>
        public static NumerationCell Numeration(string key = "", int step = 1)
        {
            return new(key, step);
        }

        public static ColorCell Color(SolidColorBrush brush)
        {
            return new(brush);
        }

        public static ColorCell Color(byte a, byte r, byte g, byte b)
        {
            return new(a, r, g, b);
        }

        public static ImageCell Image(string pathToFile)
        {
            return new(pathToFile);
        }

        /// <summary>
        /// The folder paths are computed once, when the type is initialized. Later changes to the
        /// environment do not affect them.
        /// </summary>
        private static string CommonAppDataImagesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "obveVex", "Cysalix-Manager", "Images");
        private static string UserProfilePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

        public static ImageCell ImageFromCommonAppData(string relativePath)
        {
            // If relativePath is already rooted, Path.Combine returns it unchanged and the base
            // folder is ignored.
            var path = Path.Combine(CommonAppDataImagesPath, relativePath);
            return Image(path);
        }

        public static ImageCell ImageFromUserProfile(string relativePath)
        {
            var path = Path.Combine(UserProfilePath, relativePath);
            return Image(path);
        }

        public static ChartCell Chart(params IEnumerable[] collections)
        {
            return new(collections);
        }

        public static ChartCell Chart(params IEnumerable<Point>[] collections)
        {
            // Array covariance lets the IEnumerable<Point>[] be used as IEnumerable[], so both
            // Chart overloads reach the same ChartCell constructor.
            IEnumerable[] values = collections;
            return new(values);
        }

        /// <summary>
        /// Validation happens in the ArrayCell constructor, so a null array or null element throws
        /// ArgumentException here.
        /// </summary>
        public static ArrayCell Array(params object[] values)
        {
            return new(values);
        }

        public static PredicateCell Predicate()
        {
            return new();
        }

        #endregion

        #region Operators

        /// <summary>
        /// These conversions let callers write a literal such as 5, "abc" or true wherever a Cell
        /// is expected. Each one produces a TextCell.
        /// </summary>
        public static implicit operator Cell(string value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(bool value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(sbyte value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(short value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(int value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(long value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(byte value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(ushort value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(uint value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(ulong value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(char value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(decimal value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(float value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(double value)
        {
            return new TextCell(value);
        }

        /// <summary>
        /// The parameter type is Enum, so any enum value is boxed to reach this single conversion
        /// and is stored as a TextCell.
        /// </summary>
        public static implicit operator Cell(Enum value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(DateTime value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(StringBuilder value)
        {
            return new TextCell(value);
        }

        public static implicit operator Cell(EntityBase value)
        {
            return new TextCell(value);
        }

        /// <summary>
        /// An implicit conversion still runs the ArrayCell checks, so an array that contains null
        /// throws during the assignment.
        /// </summary>
        public static implicit operator Cell(object[] values)
        {
            return new ArrayCell(values);
        }

        public static implicit operator Cell(SolidColorBrush value)
        {
            return new ColorCell(value);
        }

        /// <summary>
        /// A single Point[] is handed directly to the ChartCell constructor rather than going
        /// through the Chart factory.
        /// </summary>
        public static implicit operator Cell(Point[] values)
        {
            return new ChartCell(values);
        }

        #endregion
    }
}
