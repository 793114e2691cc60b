// Stand-in for Enterprise Library's Validation Application Block (not served by any package
// feed): only the members this project calls, written from those calls.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>
    /// A rule placed on a property. MessageTemplate replaces the default message.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public abstract class ValidatorAttribute : Attribute
    {
        public string MessageTemplate { get; set; }

        protected internal abstract bool IsValid(object value);

        protected abstract string DefaultMessage { get; }

        internal string GetMessage()
        {
            return string.IsNullOrEmpty(MessageTemplate) ? DefaultMessage : MessageTemplate;
        }
    }

    /// <summary>
    /// The value is required.
    /// </summary>
    public sealed class NotNullValidatorAttribute : ValidatorAttribute
    {
        protected internal override bool IsValid(object value)
        {
            return value != null;
        }

        protected override string DefaultMessage
        {
            get { return "O valor é obrigatório."; }
        }
    }

    /// <summary>
    /// A text of at most upperBound characters. An absent text is left to NotNullValidator.
    /// </summary>
    public sealed class StringLengthValidatorAttribute : ValidatorAttribute
    {
        private readonly int _upperBound;

        public StringLengthValidatorAttribute(int upperBound)
        {
            _upperBound = upperBound;
        }

        protected internal override bool IsValid(object value)
        {
            string text = value as string;
            return text == null || text.Length <= _upperBound;
        }

        protected override string DefaultMessage
        {
            get { return string.Format("O texto deve ter no máximo {0} caracteres.", _upperBound); }
        }
    }

    public enum RangeBoundaryType
    {
        Ignore,
        Inclusive,
        Exclusive
    }

    /// <summary>
    /// A number between two bounds, each one included, excluded or not checked.
    /// </summary>
    public sealed class RangeValidatorAttribute : ValidatorAttribute
    {
        private readonly int _lowerBound;
        private readonly RangeBoundaryType _lowerBoundType;
        private readonly int _upperBound;
        private readonly RangeBoundaryType _upperBoundType;

        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            _lowerBound = lowerBound;
            _lowerBoundType = lowerBoundType;
            _upperBound = upperBound;
            _upperBoundType = upperBoundType;
        }

        protected internal override bool IsValid(object value)
        {
            if (value == null)
                return false;
            long number = Convert.ToInt64(value);
            if (_lowerBoundType == RangeBoundaryType.Inclusive ? number < _lowerBound : _lowerBoundType == RangeBoundaryType.Exclusive && number <= _lowerBound)
                return false;
            if (_upperBoundType == RangeBoundaryType.Inclusive ? number > _upperBound : _upperBoundType == RangeBoundaryType.Exclusive && number >= _upperBound)
                return false;
            return true;
        }

        protected override string DefaultMessage
        {
            get { return string.Format("O valor deve estar entre {0} e {1}.", _lowerBound, _upperBound); }
        }
    }
}
