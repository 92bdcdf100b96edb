//DNAs do planeta Saiyan (Dados._meuPlaneta)
public class Planeta_Saiyan : Planeta_DNA {
}
