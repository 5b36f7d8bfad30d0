/*
 * Gives entity collections a fluent entry point. Calling Do() on a sequence of OrderPosition or
 * CutPiece wraps it in a typed helper, and the overload is chosen by the element type. The helper
 * keeps the wrapped sequence in HelperBase.Collection and runs its queries on it.
 */
using Cysalix.Proxy.EntityClasses;
using Cysalix.Proxy.EntityClasses.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Cysalix.Proxy.EntityClasses.Helpers
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class HelperBase<T> where T : class, IEntity, new()
    {
        /// <summary>
        /// Holds the wrapped sequence itself, so queries see the source as it is when they are
        /// enumerated.
        /// </summary>
        protected readonly IEnumerable<T> Collection;

        protected HelperBase(IEnumerable<T> collection)
        {
            Collection = collection;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class HelperFactory
    {
        public static OrderPositionsHelper Do(this IEnumerable<OrderPosition> orderPositions)
        {
            return new OrderPositionsHelper(orderPositions);
        }

        public static CutPiecesHelper Do(this IEnumerable<CutPiece> cutPieces)
        {
            return new CutPiecesHelper(cutPieces);
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class OrderPositionsHelper : HelperBase<OrderPosition>
    {
        internal OrderPositionsHelper(IEnumerable<OrderPosition> collection) : base(collection)
        {
        }

        public IEnumerable<CutPiece> GetCutPieces()
        {
            // Joins the CutPieces of every order position into one flat sequence, in order. For
            // example, positions with 2 and 3 pieces give 5. The query is lazy and runs only when
            // the result is enumerated.
            return Collection.SelectMany(op => op.CutPieces, (op, cp) => cp);
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class CutPiecesHelper : HelperBase<CutPiece>
    {
        internal CutPiecesHelper(IEnumerable<CutPiece> collection) : base(collection)
        {
        }
    }
}
