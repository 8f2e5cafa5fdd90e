/*
 * Describes how a price is rounded, as a step, a rounding direction and a zero shift, and turns
 * short text identifiers into such descriptions. PriceRoundingVariant holds the parameters and can
 * be frozen by SetReadOnly, after which every setter throws. PriceUtils builds variants from
 * identifiers and falls back to a 0.01 commercial step for null or unknown ones. Round passes the
 * variant's three values to MathUtils.RoundByStep, which does the arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenrilin.Utils;

namespace EasyWeb.Interfaces
{
    public class PriceRoundingVariant
    {
        #region vlastnosti a konstruktory

        /// <summary>
        /// Once set to true this flag is never cleared, so a frozen variant stays frozen for its
        /// lifetime.
        /// </summary>
        private bool _IsReadOnly = false;

        public PriceRoundingVariant()
        { }

        /// <summary>
        /// The properties are assigned before SetReadOnly is called; in the other order the setters
        /// would reach CheckReadOnly and throw. The defaults give a zero shift of 0, an empty name
        /// and a null identifier.
        /// </summary>
        public PriceRoundingVariant(decimal aStep, RoundByStepType aRoundType, decimal aZeroShift = 0.0m, bool aReadOnly = false, string aName = "", string aIdentifier = null)
        {
            Step = aStep;
            RoundType = aRoundType;
            ZeroShift = aZeroShift;
            Name = aName;
            Identifier = aIdentifier;
            if (aReadOnly)
                SetReadOnly();
        }

        /// <summary>
        /// Same as the other constructor with identifier and name moved to the front, which is the
        /// order PriceUtils uses.
        /// </summary>
        public PriceRoundingVariant(string aIdentifier, string aName, decimal aStep, RoundByStepType aRoundType, decimal aZeroShift = 0.0m, bool aReadOnly = false)
            : this(aStep, aRoundType, aZeroShift, aReadOnly, aName, aIdentifier)
        { }

        public void SetReadOnly()
        {
            _IsReadOnly = true;
        }

        public bool IsReadOnly { get { return _IsReadOnly; } }

        /// <summary>
        /// Called at the start of every setter; the exception message comes from the project's
        /// resources.
        /// </summary>
        private void CheckReadOnly()
        {
            if (_IsReadOnly)
                throw new Exception(Properties.Resources.Exception_PriceRoundingVariant_CheckReadOnly);
        }

        private string _Identifier = null;
        public string Identifier
        {
            get { return _Identifier; }
            set { CheckReadOnly(); _Identifier = value; }
        }

        private string _Name = String.Empty;
        public string Name
        {
            get { return _Name; }
            set { CheckReadOnly(); _Name = value; }
        }


        /// <summary>
        /// Starts at 1.0 for variants built with the parameterless constructor.
        /// </summary>
        private decimal _Step = 1.0m;
        public decimal Step
        {
            get { return _Step; }
            set { CheckReadOnly(); _Step = value; }
        }

        private decimal _ZeroShift = 0.0m;
        public decimal ZeroShift
        {
            get { return _ZeroShift; }
            set { CheckReadOnly(); _ZeroShift = value; }
        }

        private RoundByStepType _RoundType;
        public RoundByStepType RoundType
        {
            get { return _RoundType; }
            set { CheckReadOnly(); _RoundType = value; }
        }
        #endregion


        #region override

        /// <summary>
        /// A variant shows as its Name, which is empty for the default variant.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
        #endregion

    }

    public static class PriceUtils
    {
        public static PriceRoundingVariant CreatePriceRoundingVariantDefault()
        {
            // Step 0.01 with ROUND_COMERCIAL, no zero shift, no name and a null identifier, and
            // not read-only.
            return new PriceRoundingVariant(0.01m, RoundByStepType.ROUND_COMERCIAL);
        }

        /// <summary>
        /// Vytvoří objekt <see cref="PriceRoundingVariant"/> na základě předaného identifikátoru.
        /// 
        /// <para>Za účelem zpřístupnění služeb systému těm částem, které stojí mimo 
        /// EasyWeb, nemohou použít <see cref="PriceRoundingVariant"/> přímo používá se toto
        /// rozhraní.</para>
        /// 
        /// <para>Pokud není identifikátor rozpoznán (nerozpozná se synonyma), je použita výchozí
        /// verze <see cref="CreatePriceRoundingVariantDefault"/></para>.
        /// </summary>
        public static PriceRoundingVariant CreatePriceRoundingVariant(string aIdentifier)
        {
            // A null identifier goes straight to the default, which also keeps ToLowerInvariant
            // from being called on null.
            if (aIdentifier == null)
                return CreatePriceRoundingVariantDefault();

            // Lowercasing makes the lookup case-insensitive, so "1_U" matches "1_u"; the
            // lowercased form is stored as the variant's Identifier.
            string lIdUc = aIdentifier.ToLowerInvariant();

            switch(lIdUc)
            {
                // Each case creates a new, writable variant with a localized name. The "0_90_"
                // cases use step 1 with zero shift 0.90, the "9_" cases use step 10 with zero
                // shift 9, and the "10_" cases use step 10 with no shift.
                case "0_01_c": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_01_c_Name, 0.01m, RoundByStepType.ROUND_COMERCIAL);
                case "1_u": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_1_u_Name, 1.00m, RoundByStepType.ROUND_UP);
                case "1_c": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_1_c_Name, 1.00m, RoundByStepType.ROUND_COMERCIAL);
                case "1_d": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_1_d_Name, 1.00m, RoundByStepType.ROUND_DOWN);
                case "0_1_u": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_1_u_Name, 0.10m, RoundByStepType.ROUND_UP);
                case "0_1_c": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_1_c_Name, 0.10m, RoundByStepType.ROUND_COMERCIAL);
                case "0_1_d": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_1_d_Name, 0.10m, RoundByStepType.ROUND_DOWN);
                case "0_5_u": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_5_u_Name, 0.50m, RoundByStepType.ROUND_UP);
                case "0_5_c": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_5_c_Name, 0.50m, RoundByStepType.ROUND_COMERCIAL);
                case "0_5_d": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_5_d_Name, 0.50m, RoundByStepType.ROUND_DOWN);
                case "0_90_u": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_90_u_Name, 1, RoundByStepType.ROUND_UP, 0.90m);
                case "0_90_c": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_90_c_Name, 1, RoundByStepType.ROUND_COMERCIAL, 0.90m);
                case "0_90_d": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_0_90_d_Name, 1, RoundByStepType.ROUND_DOWN, 0.90m);
                case "10_u": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_10_u_Name, 10m, RoundByStepType.ROUND_UP, 0m);
                case "10_c": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_10_c_Name, 10m, RoundByStepType.ROUND_COMERCIAL, 0m);
                case "10_d": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_10_d_Name, 10m, RoundByStepType.ROUND_DOWN, 0m);
                case "9_u": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_9_u_Name, 10m, RoundByStepType.ROUND_UP, 9m);
                case "9_c": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_9_c_Name, 10m, RoundByStepType.ROUND_COMERCIAL, 9m);
                case "9_d": return new PriceRoundingVariant(lIdUc, Properties.Resources.PriceRoundingVariant_9_d_Name, 10m, RoundByStepType.ROUND_DOWN, 9m);
            }
            // Any unrecognized identifier falls back to the default variant, whose Identifier is
            // null rather than the requested text.
            return CreatePriceRoundingVariantDefault();
        }


        public static PriceRoundingVariant[] CreatePriceRoundingVariants(string[] aIdentifiers)
        {
            // Uniqueness is checked on the identifier exactly as passed, using the default
            // case-sensitive comparer. As a result, "1_u" and "1_U" both produce entries, and two
            // different unknown identifiers each add a separate default variant.
            HashSet<string> lUniquness = new HashSet<string>();
            List<PriceRoundingVariant> lResult = new List<PriceRoundingVariant>();
            foreach (string lIdentifiers in aIdentifiers)
            {
                PriceRoundingVariant lRoundingVariant = CreatePriceRoundingVariant(lIdentifiers);
                if (!lUniquness.Contains(lIdentifiers))
                {
                    lUniquness.Add(lIdentifiers);
                    // Only the first occurrence of an identifier is kept, and the output keeps
                    // input order.
                    lResult.Add(lRoundingVariant);
                }
            }

            return lResult.ToArray();
        }
        /// <summary>
        /// Zaokrouhlí předanou cenu podle předaných parametrů
        /// </summary>
        /// <param name="aRoundingVariant">Parametry zaokrouhlení</param>
        /// <param name="aPrice">Cena, která bude zaokrouhlena</param>
        /// <returns>Zaokrouhlená cena</returns>
        public static decimal Round(PriceRoundingVariant aRoundingVariant, decimal aPrice)
        {
            // The variant's current values are used, so a writable variant edited after creation
            // rounds with the edited values.
            decimal lResult = MathUtils.RoundByStep(aPrice, aRoundingVariant.Step, aRoundingVariant.RoundType, aRoundingVariant.ZeroShift);
            return lResult;
        }


        public static decimal Round(string aRoundingVariantIdentifier, decimal aPrice)
        {
            // Null or unknown identifiers round with the 0.01 commercial default instead of
            // failing.
            PriceRoundingVariant lRoundingVariant = PriceUtils.CreatePriceRoundingVariant(aRoundingVariantIdentifier);
            return Round(lRoundingVariant, aPrice);
        }
    }
}
