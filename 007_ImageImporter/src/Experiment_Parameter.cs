/*
 * Holds acquisition settings for one experiment as settable properties. Every numeric value is
 * stored as a Double, including the ones named as counts or on/off switches, and free text is
 * stored as strings. Metainformation creates one instance in its constructor and exposes it as
 * experiment_parameters. ImporterTIF and ImporterJPEG assign none of its properties, so after
 * their imports every Double is still 0 and every String is still null.
 */
using System;
using System.ComponentModel;

namespace Image_Importer
{
    [DefaultProperty("Experiment_Parameter")]
    public class Experiment_Parameter
    {
        public String method
        {
            get;
            set;}

        public Double exposure_in_esc
        {
            get;
            set;
        }

        public String color_code
        {
            get;
            set;
        }

        public Double number_of_detect_ion_channels
        {
            get;
            set;
        }

        /// <summary>
        /// Flag-like settings such as this one, em_active and attenuate_active are Doubles rather
        /// than bools, so any test on them has to compare numbers.
        /// </summary>
        public Double background_substraction_active
        {
            get;
            set;
        }

        public Double grid_in_sec
        {
            get;
            set;
        }

        public Double n_macro
        {
            get;
            set;
        }

        public Double delay_macro_in_sec
        {
            get;
            set;
        }

        public Double n_mini
        {
            get;
            set;
        }

        public Double n_micro
        {
            get;
            set;
        }

        public Double delay_mini_in_sec
        {
            get;
            set;
        }

        public Double delay_micro_in_sec
        {
            get;
            set;
        }

        public Double t_delay_prebleach_in_Sec
        {
            get;
            set;
        }

        public Double t_bleach_in_sec
        {
            get;
            set;
        }

        public Double t_recovery_in_sec
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as a Double like the other counts, so a whole number of sub-pictures has to be
        /// cast before it can size an array or bound a loop.
        /// </summary>
        public Double number_of_subpics
        {
            get;
            set;
        }

        public String user_comment
        {
            get;
            set;
        }

        public Double em_active
        {
            get;
            set;
        }

        public Double em_factor
        {
            get;
            set;
        }

        public Double attenuate_active
        {
            get;
            set;
        }

        public Double pixel_size_in_um
        {
            get;
            set;
        }

        public Double t_shutterdelay_in_sec
        {
            get;
            set;
        }

        public Double scan_start_x_in_mm
        {
            get;
            set;
        }

        public Double scan_start_y_in_mm
        {
            get;
            set;
        }

        public Double scan_stripe_nr_current
        {
            get;
            set;
        }

        public Double scan_stripe_nr_total
        {
            get;
            set;
        }
    }
}
