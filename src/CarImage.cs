/*
 * Holds one car question: an ID, a name without a .jpg suffix, a flag and four options, the first
 * being correct. GetRandomizedAnswers shuffles the leading options and records where option1
 * landed in correctOptionID.
 */
using UnityEngine;

public class CarImage {
	public int ID;
	public string Name;
	public bool IsSpecialCar;
	private string[] answers;
	public int correctOptionID=-1;

	
	public CarImage(int id,string name,string option1,string option2,string option3,string option4,bool isSpecialCar) {
		ID=id;
		Name=name;
		IsSpecialCar=isSpecialCar;
		
		if(Name.EndsWith(".jpg")) {
			Name=Name.Substring(0,Name.Length-4);
		}
		
		answers=new string[4];
		answers[0]=option1;
		answers[1]=option2;
		answers[2]=option3;
		answers[3]=option4;
	}
	
	public string[] GetRandomizedAnswers(int noOfAnswers) {
		noOfAnswers=noOfAnswers>4?4:noOfAnswers;
		string[] result=new string[noOfAnswers];
		for(int i=0;i<noOfAnswers;i++) {
			result[i]=answers[i];
		}
		
		// Fisher-Yates shuffle: each slot i swaps with a random index in 0..i.
		for (int i = result.Length - 1; i > 0; i--) {
			int rnd = Random.Range(0,i+1);
			
			string temp=result[i];
			result[i]=result[rnd];
			result[rnd]=temp;
		}
		
		// Copying starts at index 0, so option1 is present whenever noOfAnswers is at least 1.
		for(int i=0;i<result.Length;i++) {
			if(result[i].Equals(answers[0])) {
				correctOptionID=i;
				break;
			}
		}
		
		return result;
	}
}
