/*
 * Holds the band values for one location as a plain mutable object: a location string and ten
 * doubles, each behind a get/set property that stores and returns the field unchanged. FFTbands in
 * SqlLib builds one instance per row it reads and fills the properties from the query's columns in
 * the same order they are declared here.
 */
namespace Subsystem
{
    /// <summary>
    /// No property validates its input, so NaN, negative values and a null Location are all stored
    /// as given.
    /// </summary>
    public class MetricView
    {
        /// <summary>
        /// Stays null until set; FFTbands sets it from column 0 with GetString.
        /// </summary>
        private string location;
        /// <summary>
        /// The ten doubles that follow are filled by FFTbands from columns 1 through 10 in
        /// declaration order, so reordering them here has no effect on reading, but the select list
        /// and indexes there must stay aligned.
        /// </summary>
        private double delta;
        private double theta;
        private double alpha;
        private double alpha1;
        private double alpha2;
        private double beta;
        private double beta1;
        private double beta2;
        private double beta3;
        /// <summary>
        /// Instances built by FFTbands never hold 0 here, because its query drops rows whose hbeta
        /// is zero.
        /// </summary>
        private double hbeta;

        public string Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        public double Delta
        {
            get
            {
                return this.delta;
            }
            set
            {
                this.delta = value;
            }
        }

        public double Theta
        {
            get
            {
                return this.theta;
            }
            set
            {
                this.theta = value;
            }
        }

        public double Alpha
        {
            get
            {
                return this.alpha;
            }
            set
            {
                this.alpha = value;
            }
        }

        public double Alpha1
        {
            get
            {
                return this.alpha1;
            }
            set
            {
                this.alpha1 = value;
            }
        }

        public double Alpha2
        {
            get
            {
                return this.alpha2;
            }
            set
            {
                this.alpha2 = value;
            }
        }

        public double Beta
        {
            get
            {
                return this.beta;
            }
            set
            {
                this.beta = value;
            }
        }

        public double Beta1
        {
            get
            {
                return this.beta1;
            }
            set
            {
                this.beta1 = value;
            }
        }

        public double Beta2
        {
            get
            {
                return this.beta2;
            }
            set
            {
                this.beta2 = value;
            }
        }

        public double Beta3
        {
            get
            {
                return this.beta3;
            }
            set
            {
                this.beta3 = value;
            }
        }

        public double Hbeta
        {
            get
            {
                return this.hbeta;
            }
            set
            {
                this.hbeta = value;
            }
        }
    }
}
