//DNAs do planeta Alien (Dados._meuPlaneta)
public class Planeta_Alien : Planeta_DNA {
}
