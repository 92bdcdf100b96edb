//DNAs do planeta Humano (Dados._meuPlaneta)
public class Planeta_Humano : Planeta_DNA {
}
