/*
 * Groups three Population5 instances, Nice, Ugly and All, each built with the parameterless
 * constructor.
 */
namespace theFramework {
  public class Populations5 {
    
    public Population5 Nice = new Population5();
    
    public Population5 Ugly = new Population5();
    
    public Population5 All = new Population5();
    
    public Populations5() {
    }
  }
}
