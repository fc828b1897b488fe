/*
 * Holds the outcome of a calculation as plain properties exposed to COM, each reading and writing
 * one private backing field with no validation or computation. ClassInterface AutoDual generates a
 * class interface whose members follow declaration order, so adding, removing or reordering public
 * members changes what early-bound COM clients see.
 */
namespace Vtlb.vBVV {
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class VtlbVBVVResponse {

        private bool succesField;

        private bool woonlastenGecorrigeerdField;

        /// <summary>
        /// Both message strings are null, not empty, until assigned.
        /// </summary>
        private string meldingenField;

        private string meldingenPartnerField;

        private double bvvGecorrigeerd95ProcentField;

        /// <summary>
        /// Pairs with bvvGecorrigeerd95ProcentField: a double defaults to 0, so this flag separates
        /// "not set" from a real zero. Under the XmlSerializer convention, a public bool named
        /// XSpecified decides whether X is written.
        /// </summary>
        private bool bvvGecorrigeerd95ProcentFieldSpecified;

        private double bvvGecorrigeerd95ProcentPartnerField;

        private bool bvvGecorrigeerd95ProcentPartnerFieldSpecified;

        /// <summary>
        /// Unlike the two 95-percent amounts, the two woonlasten corrections have no Specified
        /// flag, so an unset value cannot be told apart from 0.
        /// </summary>
        private double bvvWoonlastenCorrectiePermanentField;

        private double bvvWoonlastenCorrectieTijdelijkField;

        /// <summary>
        /// Succes defaults to false on a new instance, so a response reads as unsuccessful until a
        /// caller sets it.
        /// </summary>
        public bool Succes {
            get {
                return this.succesField;
            }
            set {
                this.succesField = value;
            }
        }

        public bool WoonlastenGecorrigeerd {
            get {
                return this.woonlastenGecorrigeerdField;
            }
            set {
                this.woonlastenGecorrigeerdField = value;
            }
        }

        public string Meldingen {
            get {
                return this.meldingenField;
            }
            set {
                this.meldingenField = value;
            }
        }

        public string MeldingenPartner {
            get {
                return this.meldingenPartnerField;
            }
            set {
                this.meldingenPartnerField = value;
            }
        }

        public double BvvGecorrigeerd95Procent {
            get {
                return this.bvvGecorrigeerd95ProcentField;
            }
            set {
                this.bvvGecorrigeerd95ProcentField = value;
            }
        }

        public bool BvvGecorrigeerd95ProcentSpecified {
            get {
                return this.bvvGecorrigeerd95ProcentFieldSpecified;
            }
            set {
                this.bvvGecorrigeerd95ProcentFieldSpecified = value;
            }
        }

        public double BvvGecorrigeerd95ProcentPartner {
            get {
                return this.bvvGecorrigeerd95ProcentPartnerField;
            }
            set {
                this.bvvGecorrigeerd95ProcentPartnerField = value;
            }
        }

        public bool BvvGecorrigeerd95ProcentPartnerSpecified {
            get {
                return this.bvvGecorrigeerd95ProcentPartnerFieldSpecified;
            }
            set {
                this.bvvGecorrigeerd95ProcentPartnerFieldSpecified = value;
            }
        }

        public double BvvWoonlastenCorrectiePermanent {
            get {
                return this.bvvWoonlastenCorrectiePermanentField;
            }
            set {
                this.bvvWoonlastenCorrectiePermanentField = value;
            }
        }

        public double BvvWoonlastenCorrectieTijdelijk {
            get {
                return this.bvvWoonlastenCorrectieTijdelijkField;
            }
            set {
                this.bvvWoonlastenCorrectieTijdelijkField = value;
            }
        }
    }
}
