-- Reference rows.

INSERT INTO Loc (LocId, Name) VALUES
  ('#LOC1', 'Main Godown'),
  ('#LOC2', 'Branch Godown');

INSERT INTO Section (SectionId, Name, LocId) VALUES
  ('#SEC1', 'General', '#LOC1'),
  ('#SEC2', 'Cold Chamber', '#LOC1'),
  ('#SEC3', 'General', '#LOC2');

INSERT INTO UserLoc (UserLocId, UserId, LocId) VALUES
  ('#UL1', 'ADMIN', '#LOC1'),
  ('#UL2', 'ADMIN', '#LOC2');

INSERT INTO Unit (UnitId, UnitName, Mid) VALUES
  ('BAG', 'Bag', '#MUNIT'),
  ('KG', 'Kilogram', '#MUNIT'),
  ('QTL', 'Quintal', '#MUNIT');

INSERT INTO Acmast (AcmastId, Account, Pfix, AcList, hassubac, linksub, Closed) VALUES
  ('#ACGH', 'Goods Holders', 'GH', 'SHARE', 1, 0, 0),
  ('#ACFM', 'Farmers', 'FM', 'SHARE', 1, 0, 0),
  ('#ACSM', 'Share Members', 'SM', 'SHARE', 0, 1, 0),
  ('#ACCASH', 'Cash Party', 'CP', 'SHARE', 0, 0, 0),
  ('#ACRENT', 'Godown Rent', 'GR', 'INCOME', 0, 0, 0);

INSERT INTO AcSub (AcSubId, AcmastId, AcNo, Name, Closed, Disabled) VALUES
  ('#SUB1', '#ACGH', '1', 'Ramesh Traders', 0, 0),
  ('#SUB2', '#ACGH', '2', 'Suresh and Sons', 1, 0),
  ('#SUB3', '#ACGH', '3', 'Mahesh Agencies', 0, 1),
  ('#SUB4', '#ACFM', '1', 'Ganesh Gowda', 0, 0),
  ('#SUB5', '#ACFM', '2', 'Manjunath', 0, 0);

INSERT INTO Nomast (NoId, Name, noEntryType, enablePfix, enableSfix, pPfix, sPfix, LastNo, FromDt, ToDt) VALUES
  ('#NOABILL', 'A-Bill numbers', 0, 0, 0, 'AB/', '/G1', 0, NULL, NULL),
  ('#NODNOTE', 'D-Note numbers', 1, 1, 0, 'DN/', '', 0, NULL, NULL);

INSERT INTO Allmast (AllmastId, Name, Pfix, AllParentId, NoId, AcmastId, SecId, AllowAnySec, IsDirectPrint, RepName, LocId) VALUES
  ('#AB1', 'A-Bill', 'AB', '#AQ386', '#NOABILL', '#ACGH', '#SEC1', 1, 0, 'ABill.rpt', '#LOC1'),
  ('#AB2', 'A-Bill Cold Chamber', 'ABC', '#AQ386', '#NOABILL', NULL, '#SEC2', 0, 0, 'ABill.rpt', '#LOC1'),
  ('#DN1', 'D-Note', 'DN', '#AQ387', '#NODNOTE', '#ACGH', '#SEC1', 1, 1, 'DNote.rpt', '#LOC1');

INSERT INTO ConfigMast (ConfigMastId, Name, NValue) VALUES
  ('#CM557', 'Godown rent per bag per day', 0.5),
  ('#CM558', 'Minimum rent days', 30),
  ('#CMKNARATION', 'Remarks in Kannada (1) or English (0)', 0);

INSERT INTO MenuMast (Mid, Caption, EntityID, FormName, InMenu, SortNo) VALUES
  ('#MCNITEM', 'Consignment Items', '#CNITEM', 'ConsignUI.CNItemDetail', 1, 1),
  ('#MCNITEMGROUP', 'Item Groups', '#CNITEMGROUP', 'ConsignUI.CNItemGroupDetail', 1, 2),
  ('#MCONSRACK', 'Godowns', '#CONSRACK', 'ConsignUI.CNRackDetail', 1, 3),
  ('#MAQ386', 'A-Bill', '#AQ386', 'ConsignUI.CNABillDetail', 1, 4),
  ('#MAQ387', 'D-Note', '#AQ387', 'ConsignUI.CNDNoteDetail', 1, 5),
  ('#MUNIT', 'Units', '#UNIT', 'InventoryUI.UnitInvDetail', 0, 6);

INSERT INTO UserRights (UserRightsId, UserId, Mid, AllowView, AllowAdd, AllowModify, AllowDelete, AllowPrint, AllowAuthenticate)
  SELECT CONCAT('#UR', SortNo), 'ADMIN', Mid, 1, 1, 1, 1, 1, 1 FROM MenuMast;

INSERT INTO IdGen (IdGenId, LastNo) VALUES ('ID', 0);
