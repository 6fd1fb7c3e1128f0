// Stand-in for the control suite's errors evaluator criteria validator (absent framework).
namespace DevExpress.Data.Filtering.Helpers {
    public class ErrorsEvaluatorCriteriaValidator {
        public ErrorsEvaluatorCriteriaValidator() { }
        public ErrorsEvaluatorCriteriaValidator(object arg0) { }
        public int Count { get; set; }
        public void Validate(object arg0) { }
    }
}
