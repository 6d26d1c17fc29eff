CREATE TABLE questions (qnum INTEGER PRIMARY KEY, qtext TEXT DEFAULT '', ans1 TEXT DEFAULT '', ans2 TEXT DEFAULT '', ans3 TEXT DEFAULT '', ans4 TEXT DEFAULT '',
 ans1true INTEGER DEFAULT 0, ans2true INTEGER DEFAULT 0, ans3true INTEGER DEFAULT 0, qtype INTEGER DEFAULT 0, qdegree INTEGER DEFAULT 0,
 typ1 TEXT DEFAULT '', typ2 TEXT DEFAULT '', lastans INTEGER DEFAULT 0, sumansfalse INTEGER DEFAULT 0, sumansright INTEGER DEFAULT 0, imgname TEXT DEFAULT '',
 ans1answered INTEGER DEFAULT 0, ans2answered INTEGER DEFAULT 0, ans3answered INTEGER DEFAULT 0, answered INTEGER DEFAULT 0, videoname TEXT DEFAULT '',
 typ3 TEXT DEFAULT '', sortnum INTEGER DEFAULT 0, numval TEXT DEFAULT '', numvaltrue TEXT DEFAULT '', examimagenum INTEGER DEFAULT 0, examvideoname TEXT DEFAULT '',
 examreview INTEGER DEFAULT 0, fav INTEGER DEFAULT 0, tubeaddress TEXT DEFAULT '', qar TEXT DEFAULT '',
 ans1ar TEXT DEFAULT '', ans2ar TEXT DEFAULT '', ans3ar TEXT DEFAULT '', ans4ar TEXT DEFAULT '', ans4true INTEGER DEFAULT 0);
CREATE TABLE aqsam (num INTEGER PRIMARY KEY, name1 TEXT DEFAULT '', id INTEGER DEFAULT 0, typ1 TEXT DEFAULT '', min1 INTEGER DEFAULT 0, max1 INTEGER DEFAULT 0);
CREATE TABLE setting (coin INTEGER DEFAULT 0, numad INTEGER DEFAULT 0);
INSERT INTO setting (coin, numad) VALUES (0, 0);
INSERT INTO aqsam (num, name1, id, typ1, min1, max1) VALUES
 (1, 'Politik in der Demokratie', 1, 'fahras', 3, 3),
 (2, 'Geschichte und Verantwortung', 2, 'fahras', 2, 5),
 (3, 'Mensch und Gesellschaft', 3, 'fahras', 2, 7);
INSERT INTO questions (qnum, typ1, qtext, qar, ans1, ans2, ans3, ans4, ans1true, ans2true, ans3true, ans4true, imgname, fav) VALUES
 (1, 'Politik in der Demokratie', 'In Deutschland dürfen Menschen offen etwas gegen die Regierung sagen, weil …', 'يمكن للناس في ألمانيا انتقاد الحكومة علناً لأن …',
  'hier Religionsfreiheit gilt.', 'die Menschen Steuern zahlen.', 'die Menschen das Wahlrecht haben.', 'hier Meinungsfreiheit gilt.', 0, 0, 0, 1, '', 0),
 (2, 'Politik in der Demokratie', 'Wie heißt die Verfassung der Bundesrepublik Deutschland?', 'ما اسم دستور جمهورية ألمانيا الاتحادية؟',
  'Grundgesetz', 'Volksgesetz', 'Bundesgesetz', 'Deutsches Gesetz', 1, 0, 0, 0, '', 1),
 (3, 'Politik in der Demokratie', 'Welches Wappen gehört zur Bundesrepublik Deutschland?', 'أي شعار ينتمي إلى جمهورية ألمانيا الاتحادية؟',
  'Bild 1', 'Bild 2', 'Bild 3', 'Bild 4', 1, 0, 0, 0, 'wappen', 0),
 (4, 'Geschichte und Verantwortung', 'Wann wurde die Mauer in Berlin gebaut?', 'متى بُني جدار برلين؟',
  '1989', '1971', '1961', '1949', 0, 0, 1, 0, '', 1),
 (5, 'Geschichte und Verantwortung', 'Was war die DDR?', 'ماذا كانت جمهورية ألمانيا الديمقراطية؟',
  'ein Bundesland', 'der ostdeutsche Staat von 1949 bis 1990', 'eine Partei', 'eine Stadt', 0, 1, 0, 0, '', 0),
 (6, 'Mensch und Gesellschaft', 'Wer entscheidet in Deutschland, ob ein Kind in den Kindergarten geht?', 'من يقرر في ألمانيا ما إذا كان الطفل يذهب إلى الروضة؟',
  'der Staat', 'die Eltern', 'die Bundesländer', 'die Schule', 0, 1, 0, 0, '', 0),
 (7, 'Mensch und Gesellschaft', 'Was ist in Deutschland ein Brauch an Ostern?', 'ما هي إحدى عادات عيد الفصح في ألمانيا؟',
  'Kürbisse aufstellen', 'Eier bemalen', 'Geschenke tauschen', 'Tannenbäume schmücken', 0, 1, 0, 0, '', 0);
