/*
 * Represents an integer range walked from From toward To by Step, with the number of elements it
 * yields computed once in the constructor. Equality compares From, To and Step. Tuples of two or
 * three ints convert to and from it implicitly, and converting into it runs the constructor's
 * checks.
 */
using System;

namespace NETSquirrel
{
    public struct SliceSpan : IEquatable<SliceSpan>
    {
        public int From { get; }
        public int To { get; }

        public int Step { get; }

        public int Count { get; }

        /// <summary>
        /// The sign of step must point from from toward to, and equal bounds accept only a positive
        /// step.
        /// </summary>
        public SliceSpan(int from, int to, int step = 1)
        {
            if (step == 0)
            {
                throw new ArgumentException(nameof(step));
            }
            else if (from <= to && step < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(step));

            }
            else if (from > to && step > 0)
            {
                throw new ArgumentOutOfRangeException(nameof(step));
            }
            this.From = from;
            this.To = to;
            Step = step;
            // Counts the first element plus every whole step that fits: 0 to 10 step 3 gives 10/3
            // + 1 = 4 (0, 3, 6, 9), and 10 to 0 step -3 also gives 4.
            this.Count = Math.Abs(this.To - this.From) / Math.Abs(Step) + 1;
        }

        public bool Equals(SliceSpan other) =>
            this.From == other.From &&
            this.To == other.To &&
            this.Step == other.Step;
        

        public override bool Equals(object obj)
        {
            // Null, or any object that is not a boxed SliceSpan, yields false.
            var other = obj as SliceSpan?;
            return other.HasValue && Equals(other.Value);
        }

        /// <summary>
        /// Leaves out Step; the three-part overload keeps it.
        /// </summary>
        public void Deconstruct(out int from, out int to)
        {
            from = this.From;
            to = this.To;
        }

        public void Deconstruct(out int from, out int to, out int step)
        {
            from = this.From;
            to = this.To;
            step = this.Step;
        }

        public static bool operator ==(SliceSpan left, SliceSpan right) => left.Equals(right);
        public static bool operator !=(SliceSpan left, SliceSpan right) => !(left == right);

        public static implicit operator (int from, int to)(SliceSpan sliceSpan) => (sliceSpan.From, sliceSpan.To);
        public static implicit operator (int from, int to, int step)(SliceSpan sliceSpan) => (sliceSpan.From, sliceSpan.To, sliceSpan.Step);

        /// <summary>
        /// Runs the constructor with step 1, so a tuple whose from is greater than its to throws
        /// here.
        /// </summary>
        public static implicit operator SliceSpan((int from, int to) tuple) => new SliceSpan(tuple.from, tuple.to);
        public static implicit operator SliceSpan((int from, int to, int step) tuple) => new SliceSpan(tuple.from, tuple.to, tuple.step);
    }
}
