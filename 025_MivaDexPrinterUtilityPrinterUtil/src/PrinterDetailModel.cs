/*
 * Fixed catalogue of detailed printer variants, each linking a PrinterModel to an exact model name
 * and a display text. The constructor is private, so the four static instances are the only
 * values, and AllModels and GetByDetailModelName search among them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    public sealed class PrinterDetailModel
    {
        /// <summary>
        /// Builds a fresh list on every read, so a caller that adds or removes items does not
        /// change what other callers see.
        /// </summary>
        public static List<PrinterDetailModel> AllModels
        {
            get
            {
                return new List<PrinterDetailModel>()
                {
                    MCL21CWBI,
                    MCL21CI,
                    MCL21CWBI_LBL,
                    MCL21CI_LBL,
                };
            }
        }

        public static readonly PrinterDetailModel MCL21CWBI = new PrinterDetailModel(PrinterModel.MCL21, "MCL21CWBI", "MCL21CWBI");
        public static readonly PrinterDetailModel MCL21CI = new PrinterDetailModel(PrinterModel.MCL21, "MCL21CI", "MCL21CI");
        public static readonly PrinterDetailModel MCL21CWBI_LBL = new PrinterDetailModel(PrinterModel.MCL21, "MCL21CWBI LBL", "MCL21CWBI LBL");
        public static readonly PrinterDetailModel MCL21CI_LBL = new PrinterDetailModel(PrinterModel.MCL21, "MCL21CI LBL", "MCL21CI LBL");

        public PrinterModel Model { get; private set; }
        public string DetailModelName { get; private set; }
        public string DisplayName { get; private set; }

        private PrinterDetailModel(PrinterModel model, string detailModelName, string displayName)
        {
            this.Model = model;
            this.DetailModelName = detailModelName;
            this.DisplayName = displayName;
        }

        public override string ToString()
        {
            return this.DisplayName;
        }

        public static PrinterDetailModel GetByDetailModelName(string detailModelName)
        {
            // Compares the whole name ordinally, ignoring case. "mcl21ci lbl" returns MCL21CI_LBL,
            // while "MCL21CI" returns only MCL21CI. An unmatched or null name returns null.
            return AllModels.FirstOrDefault(model => model.DetailModelName.Equals(detailModelName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
